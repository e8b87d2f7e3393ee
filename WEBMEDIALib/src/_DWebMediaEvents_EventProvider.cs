/*
 * Lets .NET handlers subscribe to the events of a COM object through the standard COM
 * connection-point interfaces. The constructor keeps the object as an IConnectionPointContainer,
 * and the first add_ call runs Init, which looks up one connection point by a fixed interface GUID
 * and creates the list of sink helpers. Every add_ method creates a _DWebMediaEvents_SinkHelper,
 * advises it on that connection point, stores the returned cookie and one delegate on it, and
 * appends it to a list shared by all event kinds. The matching remove_ method unadvises the first
 * helper holding an equal delegate; when that was the last helper, it releases the connection
 * point and nulls both fields so a later add_ starts over. All add_ and remove_ methods lock on
 * the provider instance.
 */
namespace WEBMEDIALib {
	
	
    internal sealed partial class _DWebMediaEvents_EventProvider : System.IDisposable {

        /// <summary>
        ///<para>
        ///<para> Init </para>
        ///</para>
        ///</summary>
        private void Init() {
            // Every add_ method calls this under the provider's lock whenever m_ConnectionPoint is
            // null: on the first subscription, and again after a remove_ call has released the
            // connection point. It needs m_ConnectionPointContainer from the constructor; if the
            // container passed there was null, the FindConnectionPoint call below throws
            // NullReferenceException.
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tmp = null;
            // The Guid(byte[]) constructor requires exactly 16 bytes; these 16 form the interface
            // ID that FindConnectionPoint is asked for, held in a local because that method takes
            // it by ref.
            System.Guid g = new System.Guid(new byte[] {
                        (byte)186, 
                        (byte)224, 
                        (byte)49, 
                        (byte)16, 
                        (byte)208, 
                        (byte)191, 
                        (byte)154, 
                        (byte)68, 
                        (byte)146, 
                        (byte)124, 
                        (byte)20, 
                        (byte)57, 
                        (byte)43, 
                        (byte)59, 
                        (byte)187, 
                        (byte)181});
            // This interop declaration turns a failing HRESULT into an exception. If the object
            // has no matching connection point, the call throws before either field below is
            // assigned, the exception leaves the calling add_ method after its lock is released,
            // and the next add_ call tries Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref g, out tmp);
            // tmp is copied into the field only after the call returns, so m_ConnectionPoint stays
            // null on failure and the null test in the add_ methods keeps leading back here.
            this.m_ConnectionPoint = tmp;
            // A fresh list replaces any earlier reference. The remove_ methods null
            // m_aEventSinkHelpers in the same step as m_ConnectionPoint, once the list is already
            // empty, so no registered helper is dropped by this assignment.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
		
        /// <summary>
        ///<para>
        ///<para> add_OLEDragDrop </para>
        ///</para>
        ///</summary>
        public void add_OLEDragDrop(_DWebMediaEvents_OLEDragDropEventHandler handler) {
            // Subscribes a handler to the OLEDragDrop event. Monitor.Enter sets lockTaken only
            // once the lock is really held and requires it to start false, so the finally block
            // exits the monitor exactly when it was entered, even if Enter itself fails.
            bool lockTaken = false;
            try {
                // Locking on this serializes every add_ and remove_ call on this provider, so the
                // list, the connection point and the lazy Init are never changed by two of these
                // methods at once.
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // m_ConnectionPoint is null before the first subscription and again after the last
                // helper was removed; in both cases Init obtains the connection point and a new
                // list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // A separate helper is made for every subscription, even for a handler that is
                // already subscribed. Adding one handler twice gives two helpers and two cookies,
                // and it takes two remove_OLEDragDrop calls to undo both.
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // Advise registers the helper with the connection point and returns a cookie for
                // this registration. If Advise throws, the helper never reaches the list, so the
                // list is unchanged, and the finally block still releases the lock.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // The cookie is the only handle remove_OLEDragDrop has for undoing this Advise, so
                // it is kept on the helper that the list holds.
                helper.m_dwCookie = cookie;
                // Of the helper's delegate fields, only the OLEDragDrop one is filled here, and
                // remove_OLEDragDrop finds the helper by comparing this field.
                helper.m_OLEDragDropDelegate = handler;
                // The list keeps subscriptions of all event kinds in the order they were made. The
                // remove_ methods scan from index 0, so the earliest matching subscription is
                // undone first.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_OLEDragDrop </para>
        ///</para>
        ///</summary>
        public void remove_OLEDragDrop(_DWebMediaEvents_OLEDragDropEventHandler handler) {
            // Cancels one subscription of an equal handler to OLEDragDrop. If the handler was
            // never added, if it is null, or if no add_ call has run, nothing changes and no error
            // is raised.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The list is null before the first add_ call and after the last helper was
                // removed, so in those states this method does nothing.
                if ((this.m_aEventSinkHelpers != null)) {
                    // count is read once before any removal, and the count > 1 test below depends
                    // on it being the size before RemoveAt.
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    // An empty but non-null list occurs when Init succeeded but the first Advise
                    // threw; this guard keeps the do-while from reading index 0 of it.
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Delegate.Equals compares the target object and method (and the
                            // invocation list of combined delegates), so a newly built delegate
                            // for the same method on the same instance matches. The null test
                            // keeps Equals from being called on an empty field, and a null handler
                            // never matches.
                            if (((helper.m_OLEDragDropDelegate != null) 
                                        && helper.m_OLEDragDropDelegate.Equals(handler))) {
                                // RemoveAt shifts the later items down. That does no harm here
                                // because every path out of this branch leaves the loop.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // Unadvise takes the cookie saved by add_OLEDragDrop and cancels
                                // only that registration on the connection point.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // count was taken before RemoveAt, so count > 1 means at least one
                                // helper, for this or any other event, remains and still needs the
                                // connection point. Example: with 3 helpers and a match at index
                                // 1, RemoveAt(1) leaves 2 and the loop ends here with the
                                // connection point kept.
                                if ((count > 1)) {
                                    break;
                                }
                                // Reached only when count was 1, so the list is now empty. The
                                // connection point's runtime callable wrapper is released, and
                                // both fields are nulled so the next add_ call runs Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            // There is no match at this index. When index reaches count, the loop
                            // ends with the list and connection point untouched.
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_OLEDragOver </para>
        ///</para>
        ///</summary>
        public void add_OLEDragOver(_DWebMediaEvents_OLEDragOverEventHandler handler) {
            // Subscribes a handler to OLEDragOver with the same steps as the other add_ methods;
            // only the delegate field filled on the helper differs.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // Init can run here even after other events were subscribed, once all their
                // helpers have been removed and the connection point released.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The helper object itself is passed as the sink, so it must exist before this
                // call, and the cookie written here is what Unadvise will need later.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // m_OLEDragOverDelegate is the field that remove_OLEDragOver compares against
                // handler.
                helper.m_OLEDragOverDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_OLEDragOver </para>
        ///</para>
        ///</summary>
        public void remove_OLEDragOver(_DWebMediaEvents_OLEDragOverEventHandler handler) {
            // Undoes one OLEDragOver subscription made with an equal handler; when several equal
            // ones exist, each call removes only the first one in the list.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers made by other add_ methods are tested through this same
                            // field, and the null check guards the Equals call for them.
                            if (((helper.m_OLEDragOverDelegate != null) 
                                        && helper.m_OLEDragOverDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // If the list held 2 helpers before the removal (count 2), one
                                // remains, so the connection point stays for it.
                                if ((count > 1)) {
                                    break;
                                }
                                // With count 1 the removed helper was the last. Releasing the
                                // wrapper and nulling both fields restores the null state that the
                                // add_ methods test to decide whether to call Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_Err </para>
        ///</para>
        ///</summary>
        public void add_Err(_DWebMediaEvents_ErrEventHandler handler) {
            // Subscribes a handler to Err. The ref flag and the finally block make sure the
            // monitor is exited whenever it was entered, including when Init or Advise throws.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // If Advise fails it throws before the helper is stored, so the list does not gain
                // a helper without a registration.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ErrDelegate = handler;
                // The helper joins the one list shared with all other event kinds, which is why a
                // remove_ for any event can be the call that releases the connection point.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_Err </para>
        ///</para>
        ///</summary>
        public void remove_Err(_DWebMediaEvents_ErrEventHandler handler) {
            // Cancels an Err subscription. It runs under the same lock as the add_ methods, so the
            // scan and RemoveAt cannot interleave with an append.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The match is decided by equality, not by reference identity: two
                            // delegate instances built from the same target and method are equal.
                            if (((helper.m_ErrDelegate != null) 
                                        && helper.m_ErrDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: the list holds an Err helper and a Click helper (count
                                // 2). Removing the Err one leaves the Click one, so the method
                                // breaks here and keeps the connection point.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_OLEStartDrag </para>
        ///</para>
        ///</summary>
        public void add_OLEStartDrag(_DWebMediaEvents_OLEStartDragEventHandler handler) {
            // Subscribes a handler to OLEStartDrag, filling the helper's OLEStartDrag field
            // instead of another event's field.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // The helper is created before Advise because the helper object is what the
                // connection point is given as the sink.
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                // Storing the cookie right after Advise ties this helper to its registration.
                // Without it, remove_OLEStartDrag could not name this subscription to Unadvise.
                helper.m_dwCookie = cookie;
                helper.m_OLEStartDragDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_OLEStartDrag </para>
        ///</para>
        ///</summary>
        public void remove_OLEStartDrag(_DWebMediaEvents_OLEStartDragEventHandler handler) {
            // Removes the first helper whose OLEStartDrag delegate equals handler and cancels its
            // registration.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_OLEStartDragDelegate != null) 
                                        && helper.m_OLEStartDragDelegate.Equals(handler))) {
                                // After this line and Unadvise, neither the list nor the
                                // connection point refers to this subscription.
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // ReleaseComObject decrements the reference count of the runtime
                                // callable wrapper for the connection point. The field is cleared
                                // right after, so this provider does not reuse the released
                                // wrapper.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_MouseMove </para>
        ///</para>
        ///</summary>
        public void add_MouseMove(_DWebMediaEvents_MouseMoveEventHandler handler) {
            // Subscribes a handler to MouseMove, serialized on this object with every other add_
            // and remove_ call.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // The null test on m_ConnectionPoint decides whether to call Init. Init sets it
                // together with the list, and the remove_ methods clear it together with the list.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Filling m_MouseMoveDelegate is what lets remove_MouseMove find this helper
                // later.
                helper.m_MouseMoveDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_MouseMove </para>
        ///</para>
        ///</summary>
        public void remove_MouseMove(_DWebMediaEvents_MouseMoveEventHandler handler) {
            // Cancels one MouseMove subscription. If the handler was added twice, a second call to
            // this method removes the second helper.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The scan runs upward from index 0, so among equal handlers the one
                            // subscribed earliest is removed.
                            if (((helper.m_MouseMoveDelegate != null) 
                                        && helper.m_MouseMoveDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // A count above 1 before RemoveAt means the list is not empty
                                // afterwards. Only the removal that empties the list tears the
                                // connection down.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_MouseDown </para>
        ///</para>
        ///</summary>
        public void add_MouseDown(_DWebMediaEvents_MouseDownEventHandler handler) {
            // Subscribes a handler to MouseDown. If Init throws here, m_ConnectionPoint stays null
            // and the exception propagates after the lock is released; a later call tries Init
            // again.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // Advise runs while the lock is held, so no remove_ call on this provider can
                // release the connection point between the null test above and this call.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseDownDelegate = handler;
                // The helper is added last, so it reaches the list only after it has a cookie and
                // its MouseDown delegate.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_MouseDown </para>
        ///</para>
        ///</summary>
        public void remove_MouseDown(_DWebMediaEvents_MouseDownEventHandler handler) {
            // Cancels a MouseDown subscription. If no helper matches, the loop simply runs to the
            // end.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // A null list means no helper is registered through this provider, so there is
                // nothing to unadvise.
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_MouseDownDelegate != null) 
                                        && helper.m_MouseDownDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Breaking here keeps the connection point for the remaining
                                // helpers. The loop must stop anyway, because RemoveAt has shifted
                                // the items that index and count described.
                                if ((count > 1)) {
                                    break;
                                }
                                // Here count was 1, so the list is empty after RemoveAt. The
                                // wrapper is released and the fields are reset for a future Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_MouseUp </para>
        ///</para>
        ///</summary>
        public void add_MouseUp(_DWebMediaEvents_MouseUpEventHandler handler) {
            // Subscribes a handler to MouseUp through a new helper and a new registration.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // One helper carries one subscription, so a handler added to both MouseUp and
                // Click lands in two different helpers.
                helper.m_MouseUpDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_MouseUp </para>
        ///</para>
        ///</summary>
        public void remove_MouseUp(_DWebMediaEvents_MouseUpEventHandler handler) {
            // Cancels a MouseUp subscription. A call that matches nothing costs one pass over the
            // list and changes nothing.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Equals is called on the stored delegate with handler as the
                            // argument, so a null handler gives no match instead of an exception.
                            if (((helper.m_MouseUpDelegate != null) 
                                        && helper.m_MouseUpDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                // The saved cookie identifies only this registration to the
                                // connection point, and the other helpers keep theirs.
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_DblClick </para>
        ///</para>
        ///</summary>
        public void add_DblClick(_DWebMediaEvents_DblClickEventHandler handler) {
            // Subscribes a handler to DblClick.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                // After a remove_ call has released the connection point, this test is what gets a
                // fresh one through Init.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_DblClickDelegate = handler;
                // The list was created by Init together with the connection point, so it is not
                // null here whenever m_ConnectionPoint was not.
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_DblClick </para>
        ///</para>
        ///</summary>
        public void remove_DblClick(_DWebMediaEvents_DblClickEventHandler handler) {
            // Cancels a DblClick subscription made with an equal handler.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A helper added by add_DblClick is recognized by its DblClick field;
                            // the fields for other events play no part in this test.
                            if (((helper.m_DblClickDelegate != null) 
                                        && helper.m_DblClickDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Example: a list of exactly one DblClick helper has count 1, so
                                // this test fails and the code below releases the connection point
                                // after the removal.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_ImageReady </para>
        ///</para>
        ///</summary>
        public void add_ImageReady(_DWebMediaEvents_ImageReadyEventHandler handler) {
            // Subscribes a handler to ImageReady, creating the connection point first if needed.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // Each helper that reaches the list matches one successful Advise call on the
                // current connection point.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // remove_ImageReady later compares handler against this field.
                helper.m_ImageReadyDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_ImageReady </para>
        ///</para>
        ///</summary>
        public void remove_ImageReady(_DWebMediaEvents_ImageReadyEventHandler handler) {
            // Cancels an ImageReady subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The Equals test is made only on helpers whose ImageReady field is
                            // set.
                            if (((helper.m_ImageReadyDelegate != null) 
                                        && helper.m_ImageReadyDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // The connection point is released in the same locked step that
                                // empties the list, so no add_ call on this provider can find the
                                // released wrapper still in the field.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_FileTop </para>
        ///</para>
        ///</summary>
        public void add_FileTop(_DWebMediaEvents_FileTopEventHandler handler) {
            // Subscribes a handler to FileTop.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The connection point is the one Init obtained, and every helper in the list is
                // advised on this same object until it is released.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // remove_FileTop finds this helper by the FileTop field.
                helper.m_FileTopDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_FileTop </para>
        ///</para>
        ///</summary>
        public void remove_FileTop(_DWebMediaEvents_FileTopEventHandler handler) {
            // Cancels a FileTop subscription; each call removes at most one helper.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            if (((helper.m_FileTopDelegate != null) 
                                        && helper.m_FileTopDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // For count 5, the list keeps 4 helpers after RemoveAt, so the
                                // method stops here and the connection point stays in use.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_FileEnd </para>
        ///</para>
        ///</summary>
        public void add_FileEnd(_DWebMediaEvents_FileEndEventHandler handler) {
            // Subscribes a handler to FileEnd.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // Advise fills cookie through its out parameter, and the value is stored on the
                // helper before the helper is listed.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // Only the FileEnd field is set, so this helper is matched by remove_FileEnd and
                // by no other remove_ method.
                helper.m_FileEndDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_FileEnd </para>
        ///</para>
        ///</summary>
        public void remove_FileEnd(_DWebMediaEvents_FileEndEventHandler handler) {
            // Cancels a FileEnd subscription; a null list or no match leaves the provider
            // unchanged.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A matching helper must hold a delegate equal to handler in its
                            // FileEnd field.
                            if (((helper.m_FileEndDelegate != null) 
                                        && helper.m_FileEndDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // The last helper is gone, so the connection point wrapper is
                                // released before the field is cleared.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_RecordStart </para>
        ///</para>
        ///</summary>
        public void add_RecordStart(_DWebMediaEvents_RecordStartEventHandler handler) {
            // Subscribes a handler to RecordStart.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // A failure here propagates out of this method, the lock is released by the
                // finally block, and no helper is listed.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                // The delegate is stored on the helper so that remove_RecordStart can compare
                // against it.
                helper.m_RecordStartDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_RecordStart </para>
        ///</para>
        ///</summary>
        public void remove_RecordStart(_DWebMediaEvents_RecordStartEventHandler handler) {
            // Cancels a RecordStart subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // The first helper whose RecordStart field equals handler is the one
                            // removed.
                            if (((helper.m_RecordStartDelegate != null) 
                                        && helper.m_RecordStartDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Other helpers still need the connection point when count was
                                // above 1, so it is kept.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_RecordEnd </para>
        ///</para>
        ///</summary>
        public void add_RecordEnd(_DWebMediaEvents_RecordEndEventHandler handler) {
            // Subscribes a handler to RecordEnd.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The helper is registered as a sink on the shared connection point, and its
                // cookie is kept for Unadvise.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RecordEndDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_RecordEnd </para>
        ///</para>
        ///</summary>
        public void remove_RecordEnd(_DWebMediaEvents_RecordEndEventHandler handler) {
            // Cancels a RecordEnd subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches on the RecordEnd field only.
                            if (((helper.m_RecordEndDelegate != null) 
                                        && helper.m_RecordEndDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // With count 1 the list is empty now, so the connection point is
                                // released and both fields are set to null.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_MenuSelect </para>
        ///</para>
        ///</summary>
        public void add_MenuSelect(_DWebMediaEvents_MenuSelectEventHandler handler) {
            // Subscribes a handler to MenuSelect.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // A second subscription with the same handler makes a second Advise call with its
                // own cookie.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MenuSelectDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_MenuSelect </para>
        ///</para>
        ///</summary>
        public void remove_MenuSelect(_DWebMediaEvents_MenuSelectEventHandler handler) {
            // Cancels a MenuSelect subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // A delegate equal to handler in the MenuSelect field identifies the
                            // helper to remove.
                            if (((helper.m_MenuSelectDelegate != null) 
                                        && helper.m_MenuSelectDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // Breaking after one match means that duplicates need one call
                                // each.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_MouseWheelEvent </para>
        ///</para>
        ///</summary>
        public void add_MouseWheelEvent(_DWebMediaEvents_MouseWheelEventEventHandler handler) {
            // Subscribes a handler to MouseWheelEvent.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The helper is registered on the connection point from Init before it gets its
                // delegate and is added to the list.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_MouseWheelEventDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_MouseWheelEvent </para>
        ///</para>
        ///</summary>
        public void remove_MouseWheelEvent(_DWebMediaEvents_MouseWheelEventEventHandler handler) {
            // Cancels a MouseWheelEvent subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Helpers created for other events are passed over by this test.
                            if (((helper.m_MouseWheelEventDelegate != null) 
                                        && helper.m_MouseWheelEventDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // After the last removal, the wrapper is released and the fields
                                // are nulled, so add_MouseWheelEvent will call Init again.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_RecordFinish </para>
        ///</para>
        ///</summary>
        public void add_RecordFinish(_DWebMediaEvents_RecordFinishEventHandler handler) {
            // Subscribes a handler to RecordFinish.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The cookie returned here is what remove_RecordFinish passes to Unadvise.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_RecordFinishDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_RecordFinish </para>
        ///</para>
        ///</summary>
        public void remove_RecordFinish(_DWebMediaEvents_RecordFinishEventHandler handler) {
            // Cancels a RecordFinish subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // An equal handler in the RecordFinish field marks the helper to
                            // remove.
                            if (((helper.m_RecordFinishDelegate != null) 
                                        && helper.m_RecordFinishDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // With other helpers left, the connection point remains in use.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_Click </para>
        ///</para>
        ///</summary>
        public void add_Click(_DWebMediaEvents_ClickEventHandler handler) {
            // Subscribes a handler to Click.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The helper is registered with the connection point, and the cookie is stored on
                // it next.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_ClickDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_Click </para>
        ///</para>
        ///</summary>
        public void remove_Click(_DWebMediaEvents_ClickEventHandler handler) {
            // Cancels a Click subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Only the Click field of each helper is compared.
                            if (((helper.m_ClickDelegate != null) 
                                        && helper.m_ClickDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                // If count was above 1, the loop ends here with the connection
                                // point kept.
                                if ((count > 1)) {
                                    break;
                                }
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_AudioErr </para>
        ///</para>
        ///</summary>
        public void add_AudioErr(_DWebMediaEvents_AudioErrEventHandler handler) {
            // Subscribes a handler to AudioErr.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The returned cookie is saved for the matching Unadvise in remove_AudioErr.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_AudioErrDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_AudioErr </para>
        ///</para>
        ///</summary>
        public void remove_AudioErr(_DWebMediaEvents_AudioErrEventHandler handler) {
            // Cancels an AudioErr subscription.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Selects the first helper whose AudioErr delegate equals handler.
                            if (((helper.m_AudioErrDelegate != null) 
                                        && helper.m_AudioErrDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // The last helper has been removed, so the connection point is
                                // released and both fields are cleared.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> add_OnImage </para>
        ///</para>
        ///</summary>
        public void add_OnImage(_DWebMediaEvents_OnImageEventHandler handler) {
            // Subscribes a handler to OnImage.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                _DWebMediaEvents_SinkHelper helper = new _DWebMediaEvents_SinkHelper();
                int cookie = 0;
                // The helper is registered as a sink, and the cookie identifies this registration.
                this.m_ConnectionPoint.Advise(helper, out cookie);
                helper.m_dwCookie = cookie;
                helper.m_OnImageDelegate = handler;
                this.m_aEventSinkHelpers.Add(helper);
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> remove_OnImage </para>
        ///</para>
        ///</summary>
        public void remove_OnImage(_DWebMediaEvents_OnImageEventHandler handler) {
            // Cancels an OnImage subscription; if no equal handler is listed, nothing changes.
            bool lockTaken = false;
            try {
                System.Threading.Monitor.Enter(this, ref lockTaken);
                if ((this.m_aEventSinkHelpers != null)) {
                    int count = this.m_aEventSinkHelpers.Count;
                    int index = 0;
                    if ((0 < count)) {
                        do {
                            _DWebMediaEvents_SinkHelper helper = ((_DWebMediaEvents_SinkHelper)(this.m_aEventSinkHelpers[index]));
                            // Matches on the OnImage field, with the null test guarding Equals.
                            if (((helper.m_OnImageDelegate != null) 
                                        && helper.m_OnImageDelegate.Equals(handler))) {
                                this.m_aEventSinkHelpers.RemoveAt(index);
                                this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                                if ((count > 1)) {
                                    break;
                                }
                                // Releasing here leaves no connection point until the next add_
                                // call runs Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                                break;
                            }
                            index = (index + 1);
                        }
                        while ((index < count));
                    }
                }
            }
            finally {
                if (lockTaken) {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        ///<para>
        ///<para> _DWebMediaEvents_EventProvider </para>
        ///</para>
        ///</summary>
        public _DWebMediaEvents_EventProvider(object container) {
            // The cast throws InvalidCastException when the object does not support
            // IConnectionPointContainer. A null container passes the cast and fails later, in
            // Init. The connection point is not looked up here; that happens on the first add_
            // call.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }

        /// <summary>
        ///<para>
        ///<para> Dispose </para>
        ///</para>
        ///</summary>
        public void Dispose() {
            // Calls this.Finalize() directly; SuppressFinalize then keeps the garbage collector
            // from running this object's finalizer afterwards, so that work is not repeated.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
}
