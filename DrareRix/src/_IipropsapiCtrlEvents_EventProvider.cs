/*
 * Connects a COM object's connection-point events to .NET add and remove methods, one pair per
 * event. The constructor only keeps the container, and the first add calls Init, which looks up
 * the connection point by a fixed interface id and creates the helper list. Each add creates its
 * own sink helper, advises it on that connection point, and stores on it the returned cookie and
 * the one delegate it wraps before appending it to the list. A remove scans the list for the first
 * helper whose field for that event equals the argument and unadvises it by its cookie. When that
 * helper was the last one, the remove also releases the connection point and clears both fields,
 * so a later add starts over; every add and remove locks on the instance, so they run one at a
 * time.
 */
namespace DrareRix {
    /// <summary>
    ///Helper class to implement events defined in _IipropsapiCtrlEvents
    ///</summary>
    internal sealed partial class _IipropsapiCtrlEvents_EventProvider : System.IDisposable {
        
        /// <summary>
        /// Called only by the add methods, inside their lock, when m_ConnectionPoint is null: on
        /// the first subscription and again after a remove has emptied the list. It reads
        /// m_ConnectionPointContainer, which the constructor sets, so no add can succeed before
        /// construction has finished.
        /// </summary>
        private void Init() {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint tempCP;
            // These 16 bytes are the id of the outgoing event interface whose connection point is
            // wanted. The Guid(byte[]) constructor reads its first three fields in its own byte
            // order, so the array is not the textual form of the id read left to right.
            System.Guid tempGuid = new System.Guid(new byte[] {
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
                        70});
            // Asks the container for the connection point of that interface. If this call throws,
            // the exception leaves the calling add before m_ConnectionPoint or the list is set, so
            // the next add runs Init again.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tempGuid, out tempCP);
            // Cached and reused by every later Advise and Unadvise, for all events, until the
            // remove that empties the list releases it.
            this.m_ConnectionPoint = ((System.Runtime.InteropServices.ComTypes.IConnectionPoint)(tempCP));
            // A new empty list each time Init runs. It is created after the lookup, so a failed
            // lookup leaves the list unset and removes stay no-ops.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnError Event wrapper
        ///</summary>
        public void add_OnError(_IipropsapiCtrlEvents_OnErrorEventHandler newDel) {
            // ADD
            lock (this) {
                // Lazy setup: the connection point is looked up only when a subscriber arrives and
                // none is cached. That happens on the first subscription of any event and again
                // after it was released.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // Every subscription gets its own sink object. Two handlers for the same event, or
                // the same handler added twice, therefore produce two separate COM connections.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                // Registers the helper with the source. The out value is the connection cookie,
                // the only key Unadvise accepts later. If Advise throws, the helper never reaches
                // the list, so no remove will try to unadvise it.
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                // Kept on the helper because a remove finds the helper by its delegate and then
                // needs this cookie to end exactly that connection.
                sinkHelper.m_dwCookie = dispid;
                // This add sets only the OnError field on the new helper, and remove_OnError looks
                // only at that field. That is how OnError helpers are told apart from helpers of
                // other events in the shared list.
                sinkHelper.m_OnErrorDelegate = newDel;
                // One list holds the helpers of every event. Its total count, not a per-event
                // count, decides when the connection point is released.
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnError Event wrapper
        ///</summary>
        public void remove_OnError(_IipropsapiCtrlEvents_OnErrorEventHandler eventDel) {
            // REMOVE
            lock (this) {
                // This is null when nothing has been added yet, or after the last helper was
                // removed. The call then does nothing, just as it does when no helper matches.
                if ((null != this.m_aEventSinkHelpers)) {
                    // Read once before the loop. This works only because the loop stops right
                    // after the single RemoveAt.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    // A linear scan from the front, so with duplicates the earliest-added match is
                    // removed. For example, adding handler h twice puts helpers at indices 0 and
                    // 1, and one remove takes index 0 and leaves index 1 advised.
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The null check passes over helpers whose OnError field is null. Delegate
                        // Equals compares target and method, so a new delegate built from the same
                        // method on the same instance still matches.
                        if ((null != sinkHelper.m_OnErrorDelegate) && sinkHelper.m_OnErrorDelegate.Equals(eventDel)) {
                            // The helper is taken out of the list first, and then its connection
                            // is ended using the cookie that its add saved.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            // Only this helper's connection is ended. The cookie identifies one
                            // connection, so every other helper stays advised.
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // helperCount holds the count from before RemoveAt, so 1 means the
                            // list is now empty. For example, with 3 helpers, removing one leaves
                            // 2 and the connection point is kept.
                            if ((helperCount == 1)) {
                                // Releases the runtime wrapper for the connection point once no
                                // helper in the list uses it.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                // Clearing both fields returns the provider to its starting state.
                                // The next add sees a null connection point, calls Init, looks the
                                // connection point up again and gets a new list.
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Required: after RemoveAt the indices shift and helperCount is out of
                            // date, so continuing the loop could read past the end. It also means
                            // one remove undoes exactly one add.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnDevStatus Event wrapper
        ///</summary>
        public void add_OnDevStatus(_IipropsapiCtrlEvents_OnDevStatusEventHandler newDel) {
            // ADD
            lock (this) {
                // Same lazy check as in add_OnError. Whichever event is subscribed first triggers
                // Init, and all events then share that one connection point.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnDevStatus field is set, and it is the field that remove_OnDevStatus
                // compares against.
                sinkHelper.m_OnDevStatusDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnDevStatus Event wrapper
        ///</summary>
        public void remove_OnDevStatus(_IipropsapiCtrlEvents_OnDevStatusEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The add methods for other events never assign this field, so their
                        // helpers are passed over here. Only a helper created by add_OnDevStatus
                        // can match.
                        if ((null != sinkHelper.m_OnDevStatusDelegate) && sinkHelper.m_OnDevStatusDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The release happens only when this was the only helper in the list,
                            // whatever event it served. With an OnError helper still present,
                            // removing the last OnDevStatus handler keeps the connection point.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnRecStatus Event wrapper
        ///</summary>
        public void add_OnRecStatus(_IipropsapiCtrlEvents_OnRecStatusEventHandler newDel) {
            // ADD
            lock (this) {
                // This runs under the lock, so two threads adding their first handlers at the same
                // time cannot both run Init.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                // Each add calls Advise once, so the source holds one connection per subscribed
                // handler, not one per event.
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                sinkHelper.m_OnRecStatusDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnRecStatus Event wrapper
        ///</summary>
        public void remove_OnRecStatus(_IipropsapiCtrlEvents_OnRecStatusEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((null != sinkHelper.m_OnRecStatusDelegate) && sinkHelper.m_OnRecStatusDelegate.Equals(eventDel)) {
                            // This stays correct because helperCount was read before this
                            // RemoveAt, so it still counts the helper being removed.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Clearing the list reference too makes later removes stop at the
                                // null check instead of scanning an empty list.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnPlayStatus Event wrapper
        ///</summary>
        public void add_OnPlayStatus(_IipropsapiCtrlEvents_OnPlayStatusEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // A new helper on every call. A helper is never reused, not even when the same
                // delegate is added again.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                // Cookies are per connection, so two helpers advised on the same connection point
                // get different cookies and can be unadvised separately.
                sinkHelper.m_dwCookie = dispid;
                sinkHelper.m_OnPlayStatusDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnPlayStatus Event wrapper
        ///</summary>
        public void remove_OnPlayStatus(_IipropsapiCtrlEvents_OnPlayStatusEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Each helper stores exactly the delegate its add received. A combined
                        // delegate therefore matches only a helper added with an equal combined
                        // delegate, not the helpers of its separate parts.
                        if ((null != sinkHelper.m_OnPlayStatusDelegate) && sinkHelper.m_OnPlayStatusDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Exits after the first match, so removing one of several identical
                            // OnPlayStatus subscriptions leaves the others in place.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnOpStatus Event wrapper
        ///</summary>
        public void add_OnOpStatus(_IipropsapiCtrlEvents_OnOpStatusEventHandler newDel) {
            // ADD
            lock (this) {
                // Init always creates a new list. This branch runs only while m_ConnectionPoint is
                // null, which in the shown methods is before the first add and after the remove
                // that cleared both fields.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                // Advise runs while the lock on this object is held, so other add and remove calls
                // on the same provider wait until it returns.
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // This is the OnOpStatus field, not OnOpStatusCB. The two events have separate
                // fields and separate handler types.
                sinkHelper.m_OnOpStatusDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnOpStatus Event wrapper
        ///</summary>
        public void remove_OnOpStatus(_IipropsapiCtrlEvents_OnOpStatusEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((null != sinkHelper.m_OnOpStatusDelegate) && sinkHelper.m_OnOpStatusDelegate.Equals(eventDel)) {
                            // Both steps use the helper read at index i before the removal, so the
                            // shift done by RemoveAt does not change which connection is
                            // unadvised.
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnAlmStatus Event wrapper
        ///</summary>
        public void add_OnAlmStatus(_IipropsapiCtrlEvents_OnAlmStatusEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // This helper is the sink object passed to Advise. The list keeps a managed
                // reference to it for as long as it stays subscribed.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                // Stored right after Advise and before the helper is appended, so every helper in
                // the list has the cookie of its own connection.
                sinkHelper.m_dwCookie = dispid;
                sinkHelper.m_OnAlmStatusDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnAlmStatus Event wrapper
        ///</summary>
        public void remove_OnAlmStatus(_IipropsapiCtrlEvents_OnAlmStatusEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only the OnAlmStatus field is compared here. OnAlmStatusCB uses a
                        // separate field and has its own remove method.
                        if ((null != sinkHelper.m_OnAlmStatusDelegate) && sinkHelper.m_OnAlmStatusDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                // After this release the cached reference must not be used again.
                                // The next two lines clear it so a later add goes through Init.
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnImageRefresh Event wrapper
        ///</summary>
        public void add_OnImageRefresh(_IipropsapiCtrlEvents_OnImageRefreshEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // One helper and one COM connection, for this OnImageRefresh handler only.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Marks this helper as belonging to OnImageRefresh. The next line makes it visible
                // to the remove methods.
                sinkHelper.m_OnImageRefreshDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnImageRefresh Event wrapper
        ///</summary>
        public void remove_OnImageRefresh(_IipropsapiCtrlEvents_OnImageRefreshEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    // For example, with four helpers in the list, helperCount is 4. The release
                    // branch below is skipped and the connection point stays cached.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A null eventDel never matches, because Equals on a stored non-null
                        // delegate returns false for null. The call then changes nothing.
                        if ((null != sinkHelper.m_OnImageRefreshDelegate) && sinkHelper.m_OnImageRefreshDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnRecStatusCB Event wrapper
        ///</summary>
        public void add_OnRecStatusCB(_IipropsapiCtrlEvents_OnRecStatusCBEventHandler newDel) {
            // ADD
            lock (this) {
                // As in the other add methods, the connection point is null only before the first
                // use or after a full release.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                // Keep this assignment next to Advise: without the cookie, the matching remove
                // could not end this connection.
                sinkHelper.m_dwCookie = dispid;
                sinkHelper.m_OnRecStatusCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnRecStatusCB Event wrapper
        ///</summary>
        public void remove_OnRecStatusCB(_IipropsapiCtrlEvents_OnRecStatusCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only the OnRecStatusCB field is checked. Handlers added through
                        // add_OnRecStatus sit in a different field and are not found here.
                        if ((null != sinkHelper.m_OnRecStatusCBDelegate) && sinkHelper.m_OnRecStatusCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // With the list cleared, the next remove of any event returns at
                                // once at the null check.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnPlayStatusCB Event wrapper
        ///</summary>
        public void add_OnPlayStatusCB(_IipropsapiCtrlEvents_OnPlayStatusCBEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // Only this helper is given to the source as the sink, so the provider itself is
                // never registered with the COM object.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // This OnPlayStatusCB field is the one remove_OnPlayStatusCB looks up later.
                sinkHelper.m_OnPlayStatusCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnPlayStatusCB Event wrapper
        ///</summary>
        public void remove_OnPlayStatusCB(_IipropsapiCtrlEvents_OnPlayStatusCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    // Read under the same lock that the adds take, so no add can append while this
                    // scan is running.
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        if ((null != sinkHelper.m_OnPlayStatusCBDelegate) && sinkHelper.m_OnPlayStatusCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // For example, with a list holding only one OnPlayStatusCB helper for
                            // h: helperCount is 1, h matches at i = 0, the list becomes empty, the
                            // connection point is released and both fields are cleared.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnOpStatusCB Event wrapper
        ///</summary>
        public void add_OnOpStatusCB(_IipropsapiCtrlEvents_OnOpStatusCBEventHandler newDel) {
            // ADD
            lock (this) {
                // Lazy lookup shared by every event. Once any handler is attached, this branch is
                // skipped until the list is emptied again.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                // If Advise throws here, the connection point cached by Init stays in place and
                // the list is unchanged.
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnOpStatusCB field is set. The other delegate fields of this helper are
                // never assigned by this method.
                sinkHelper.m_OnOpStatusCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnOpStatusCB Event wrapper
        ///</summary>
        public void remove_OnOpStatusCB(_IipropsapiCtrlEvents_OnOpStatusCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only helpers created through add_OnOpStatusCB with an equal
                        // delegate. Everything else in the list is skipped.
                        if ((null != sinkHelper.m_OnOpStatusCBDelegate) && sinkHelper.m_OnOpStatusCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Only the remove that empties the list releases the connection point.
                            // Removing a helper that is not the last only calls Unadvise.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnAlmStatusCB Event wrapper
        ///</summary>
        public void add_OnAlmStatusCB(_IipropsapiCtrlEvents_OnAlmStatusCBEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // A separate sink for each OnAlmStatusCB handler. Three handlers for this event
                // mean three helpers, three cookies and three list entries.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnAlmStatusCB field is set, which keeps this helper apart from the
                // OnAlmStatus helpers held in the same list.
                sinkHelper.m_OnAlmStatusCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnAlmStatusCB Event wrapper
        ///</summary>
        public void remove_OnAlmStatusCB(_IipropsapiCtrlEvents_OnAlmStatusCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Helpers of the OnAlmStatus event are not found here, even though both
                        // names start alike, because a different field is tested.
                        if ((null != sinkHelper.m_OnAlmStatusCBDelegate) && sinkHelper.m_OnAlmStatusCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops the scan once a helper has been removed, since the cached
                            // helperCount is no longer valid.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseMove Event wrapper
        ///</summary>
        public void add_MouseMove(_IipropsapiCtrlEvents_MouseMoveEventHandler newDel) {
            // ADD
            lock (this) {
                // Mouse events use the same shared connection point as the status events, so
                // subscribing a mouse handler first also triggers Init.
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Same pattern as every other event: one helper, one delegate field and one cookie
                // per subscription.
                sinkHelper.m_MouseMoveDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseMove Event wrapper
        ///</summary>
        public void remove_MouseMove(_IipropsapiCtrlEvents_MouseMoveEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers created by add_MouseMove have this field assigned, so every
                        // other entry is skipped.
                        if ((null != sinkHelper.m_MouseMoveDelegate) && sinkHelper.m_MouseMoveDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The connection point is kept while helpers for any other event
                            // remain. For example, one MouseMove helper plus one OnError helper
                            // gives helperCount 2, so no release happens.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseDown Event wrapper
        ///</summary>
        public void add_MouseDown(_IipropsapiCtrlEvents_MouseDownEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // Each MouseDown subscription costs one Advise call and one list entry until the
                // matching remove.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Assigns the MouseDown field, the only field remove_MouseDown examines.
                sinkHelper.m_MouseDownDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseDown Event wrapper
        ///</summary>
        public void remove_MouseDown(_IipropsapiCtrlEvents_MouseDownEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A helper created for MouseUp or MouseMove is not found here, since those
                        // adds set different fields.
                        if ((null != sinkHelper.m_MouseDownDelegate) && sinkHelper.m_MouseDownDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // At most one helper is removed per call, so a handler added twice
                            // must be removed twice.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseUp Event wrapper
        ///</summary>
        public void add_MouseUp(_IipropsapiCtrlEvents_MouseUpEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // A new helper on every add, even if the same handler is already subscribed.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the MouseUp field is set, and remove_MouseUp compares against it.
                sinkHelper.m_MouseUpDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseUp Event wrapper
        ///</summary>
        public void remove_MouseUp(_IipropsapiCtrlEvents_MouseUpEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Null fields are skipped first, so Equals is called only on helpers that
                        // belong to MouseUp.
                        if ((null != sinkHelper.m_MouseUpDelegate) && sinkHelper.m_MouseUpDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // Release only when the helper just removed was the last entry in the
                            // shared list.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::DblClick Event wrapper
        ///</summary>
        public void add_DblClick(_IipropsapiCtrlEvents_DblClickEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // One helper and one connection for this DblClick handler alone.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the DblClick field is set, linking this helper to remove_DblClick.
                sinkHelper.m_DblClickDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::DblClick Event wrapper
        ///</summary>
        public void remove_DblClick(_IipropsapiCtrlEvents_DblClickEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // A DblClick handler matches only the helper that stores an equal
                        // delegate. The first such helper in list order is chosen.
                        if ((null != sinkHelper.m_DblClickDelegate) && sinkHelper.m_DblClickDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // Clearing the list together with the connection point keeps the
                                // two fields in step, so both are null or both are set.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseWheel Event wrapper
        ///</summary>
        public void add_MouseWheel(_IipropsapiCtrlEvents_MouseWheelEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // Each MouseWheel subscription creates its own sink object, advised on the same
                // connection point as the other events.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the MouseWheel field is set on the new helper.
                sinkHelper.m_MouseWheelDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::MouseWheel Event wrapper
        ///</summary>
        public void remove_MouseWheel(_IipropsapiCtrlEvents_MouseWheelEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // The helpers of the other mouse events have different fields set, so only
                        // MouseWheel helpers can match.
                        if ((null != sinkHelper.m_MouseWheelDelegate) && sinkHelper.m_MouseWheelDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Leaves the loop after the first removal, so the stale count cannot
                            // index past the shortened list.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnSearchCB Event wrapper
        ///</summary>
        public void add_OnSearchCB(_IipropsapiCtrlEvents_OnSearchCBEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // One connection per OnSearchCB handler. Removing it later requires passing an
                // equal delegate.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnSearchCB field is set. OnSearchExCB is a separate event with its own
                // field.
                sinkHelper.m_OnSearchCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnSearchCB Event wrapper
        ///</summary>
        public void remove_OnSearchCB(_IipropsapiCtrlEvents_OnSearchCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches OnSearchCB helpers only. A handler registered through
                        // add_OnSearchExCB is never removed here.
                        if ((null != sinkHelper.m_OnSearchCBDelegate) && sinkHelper.m_OnSearchCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // For example, with only this helper left, helperCount is 1, so the
                            // connection point is released and the next add of any event calls
                            // Init again.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnFtpStatusCB Event wrapper
        ///</summary>
        public void add_OnFtpStatusCB(_IipropsapiCtrlEvents_OnFtpStatusCBEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // A new sink helper for this OnFtpStatusCB handler, advised separately from all
                // existing helpers.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnFtpStatusCB field is set, and remove_OnFtpStatusCB matches on it.
                sinkHelper.m_OnFtpStatusCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnFtpStatusCB Event wrapper
        ///</summary>
        public void remove_OnFtpStatusCB(_IipropsapiCtrlEvents_OnFtpStatusCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only helpers whose OnFtpStatusCB field is set and equal to eventDel
                        // qualify. Any other entry leaves the list untouched.
                        if ((null != sinkHelper.m_OnFtpStatusCBDelegate) && sinkHelper.m_OnFtpStatusCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // The release is tied to the total count of the list, not to whether
                            // other OnFtpStatusCB handlers remain.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnSearchExCB Event wrapper
        ///</summary>
        public void add_OnSearchExCB(_IipropsapiCtrlEvents_OnSearchExCBEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // Same lazy initialisation and per-handler sink as every other add method.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnSearchExCB field is set, which keeps it apart from OnSearchCB
                // helpers.
                sinkHelper.m_OnSearchExCBDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnSearchExCB Event wrapper
        ///</summary>
        public void remove_OnSearchExCB(_IipropsapiCtrlEvents_OnSearchExCBEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Compares only the OnSearchExCB field, so OnSearchCB subscriptions are
                        // never matched by mistake.
                        if ((null != sinkHelper.m_OnSearchExCBDelegate) && sinkHelper.m_OnSearchExCBDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // One matching helper is removed per call, and the scan ends here.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnRecordStatus Event wrapper
        ///</summary>
        public void add_OnRecordStatus(_IipropsapiCtrlEvents_OnRecordStatusEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // Each OnRecordStatus handler gets its own helper and cookie.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // This is the OnRecordStatus field, which is separate from the OnRecStatus field
                // used by add_OnRecStatus.
                sinkHelper.m_OnRecordStatusDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnRecordStatus Event wrapper
        ///</summary>
        public void remove_OnRecordStatus(_IipropsapiCtrlEvents_OnRecordStatusEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only helpers created by add_OnRecordStatus. OnRecStatus helpers
                        // store their delegate in another field.
                        if ((null != sinkHelper.m_OnRecordStatusDelegate) && sinkHelper.m_OnRecordStatusDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                // With the list cleared as well, a remove made before any new add
                                // returns at once.
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnSaveFile Event wrapper
        ///</summary>
        public void add_OnSaveFile(_IipropsapiCtrlEvents_OnSaveFileEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // One connection per OnSaveFile handler, shared connection point.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnSaveFile field is set, which links this helper to remove_OnSaveFile.
                sinkHelper.m_OnSaveFileDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnSaveFile Event wrapper
        ///</summary>
        public void remove_OnSaveFile(_IipropsapiCtrlEvents_OnSaveFileEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Skips helpers of every other event, because their add never assigns the
                        // OnSaveFile field.
                        if ((null != sinkHelper.m_OnSaveFileDelegate) && sinkHelper.m_OnSaveFileDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // For example, two OnSaveFile helpers: the first remove sees
                            // helperCount 2 and keeps the connection point, and the second sees 1
                            // and releases it.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnConvertFile Event wrapper
        ///</summary>
        public void add_OnConvertFile(_IipropsapiCtrlEvents_OnConvertFileEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // A new helper for this OnConvertFile handler, advised like all the others.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnConvertFile field is set.
                sinkHelper.m_OnConvertFileDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnConvertFile Event wrapper
        ///</summary>
        public void remove_OnConvertFile(_IipropsapiCtrlEvents_OnConvertFileEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Only an OnConvertFile helper with an equal delegate matches. With no
                        // match the loop ends and nothing changes.
                        if ((null != sinkHelper.m_OnConvertFileDelegate) && sinkHelper.m_OnConvertFileDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            // Stops after one removal, keeping the cached count valid for the part
                            // of the list already scanned.
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnDetectAlteration Event wrapper
        ///</summary>
        public void add_OnDetectAlteration(_IipropsapiCtrlEvents_OnDetectAlterationEventHandler newDel) {
            // ADD
            lock (this) {
                if ((null == this.m_ConnectionPoint)) {
                    this.Init();
                }
                // The last event in the list follows the same pattern: a new helper per handler on
                // the shared connection point.
                _IipropsapiCtrlEvents_SinkHelper sinkHelper = new _IipropsapiCtrlEvents_SinkHelper();
                int dispid;
                this.m_ConnectionPoint.Advise(sinkHelper, out dispid);
                sinkHelper.m_dwCookie = dispid;
                // Only the OnDetectAlteration field is set, and remove_OnDetectAlteration compares
                // against it.
                sinkHelper.m_OnDetectAlterationDelegate = newDel;
                m_aEventSinkHelpers.Add(sinkHelper);
            }
        }
        
        /// <summary>
        ///_IipropsapiCtrlEvents::OnDetectAlteration Event wrapper
        ///</summary>
        public void remove_OnDetectAlteration(_IipropsapiCtrlEvents_OnDetectAlterationEventHandler eventDel) {
            // REMOVE
            lock (this) {
                if ((null != this.m_aEventSinkHelpers)) {
                    int helperCount = this.m_aEventSinkHelpers.Count;
                    int i = 0;
                    for (
                    ; (i < helperCount); 
                    i = (i + 1)) {
                        _IipropsapiCtrlEvents_SinkHelper sinkHelper = ((_IipropsapiCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                        // Matches only helpers whose OnDetectAlteration field equals eventDel. The
                        // earliest such entry wins.
                        if ((null != sinkHelper.m_OnDetectAlterationDelegate) && sinkHelper.m_OnDetectAlterationDelegate.Equals(eventDel)) {
                            this.m_aEventSinkHelpers.RemoveAt(i);
                            this.m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                            // As in every remove method, the release happens only when this
                            // removal emptied the list shared by all events.
                            if ((helperCount == 1)) {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// Only stores the container; no COM call happens until the first add. The argument is cast
        /// to IConnectionPointContainer, so an object that does not implement it throws
        /// InvalidCastException here.
        /// </summary>
        public _IipropsapiCtrlEvents_EventProvider(object container) {
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Tears down through the finalization path: it calls the method named Finalize, then keeps
        /// the runtime from running that finalizer again.
        /// </summary>
        public void Dispose() {
            // GetMethod with NonPublic and Instance searches the runtime type, including inherited
            // protected members, for a method named Finalize. Invoke calls it on this object with
            // no arguments.
            this.GetType().GetMethod("Finalize", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(this, null);
            // Removes the object from the finalization queue, so the garbage collector does not
            // run its finalizer again after Dispose has already called it.
            System.GC.SuppressFinalize(this);
        }
    }
}
