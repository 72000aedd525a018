/*
 * Lets managed code drive a COM Telnet component and receive its events. ITelnet and TelnetClass
 * declare the component's properties and methods by dispatch id, and calls on them go straight to
 * the COM object. Events flow the other way. Each add on _ITelnetEvents_EventProvider creates a
 * _ITelnetEvents_SinkHelper, advises it on the component's connection point and keeps it in a
 * list. The component then calls the helper's stubs, which forward to the stored delegate. The
 * provider's lock guards the connection point and the list; both are set up on the first add and
 * released when a remove empties the list.
 */
namespace TELNETLib {
    
    
    /// <summary>
    ///_ITelnetEvents_SinkHelper
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public sealed class _ITelnetEvents_SinkHelper : TELNETLib._ITelnetEvents {
        
        /// <summary>
        /// Each helper is one COM event sink for one subscribed handler. Only one delegate field
        /// below is set, by the add method that created the helper.
        /// </summary>
        public TELNETLib._ITelnetEvents_WontEventHandler m_WontDelegate;
        
        /// <summary>
        /// Set only by add_Will. The Will stub reads it, and remove_Will compares it with the
        /// handler being removed.
        /// </summary>
        public TELNETLib._ITelnetEvents_WillEventHandler m_WillDelegate;
        
        /// <summary>
        /// Set only by add_SubOption; the SubOption stub calls it with the sub-option string by
        /// reference.
        /// </summary>
        public TELNETLib._ITelnetEvents_SubOptionEventHandler m_SubOptionDelegate;
        
        /// <summary>
        /// Set only by add_ReadyToSend. Its delegate type takes no arguments, which matches the
        /// ReadyToSend stub.
        /// </summary>
        public TELNETLib._ITelnetEvents_ReadyToSendEventHandler m_ReadyToSendDelegate;
        
        /// <summary>
        /// Set only by add_Error; the Error stub passes it both the error code and the description
        /// by reference.
        /// </summary>
        public TELNETLib._ITelnetEvents_ErrorEventHandler m_ErrorDelegate;
        
        /// <summary>
        /// Set only by add_Dont, and compared by remove_Dont with the handler it is given.
        /// </summary>
        public TELNETLib._ITelnetEvents_DontEventHandler m_DontDelegate;
        
        /// <summary>
        /// Set only by add_Do; the Do stub calls it with the option code by reference.
        /// </summary>
        public TELNETLib._ITelnetEvents_DoEventHandler m_DoDelegate;
        
        /// <summary>
        /// Set only by add_Disconnected; its handler receives a status code and a description, both
        /// by reference.
        /// </summary>
        public TELNETLib._ITelnetEvents_DisconnectedEventHandler m_DisconnectedDelegate;
        
        /// <summary>
        /// Set only by add_DataIn; the DataIn stub calls it with its Text argument by reference.
        /// </summary>
        public TELNETLib._ITelnetEvents_DataInEventHandler m_DataInDelegate;
        
        /// <summary>
        /// Set only by add_Connected; like Disconnected, it carries a status code and a
        /// description.
        /// </summary>
        public TELNETLib._ITelnetEvents_ConnectedEventHandler m_ConnectedDelegate;
        
        /// <summary>
        /// Set only by add_Command; the Command stub calls it with the command code by reference.
        /// </summary>
        public TELNETLib._ITelnetEvents_CommandEventHandler m_CommandDelegate;
        
        /// <summary>
        /// Holds the cookie returned by Advise, and is 0 until then. Unadvise needs this cookie to
        /// disconnect this one helper and no other.
        /// </summary>
        public int m_dwCookie;
        
        /// <summary>
        /// The constructor is internal, so only this assembly creates helpers. Every delegate
        /// starts null, so a helper that never gets a handler ignores all events.
        /// </summary>
        internal _ITelnetEvents_SinkHelper() {
            // The add method overwrites this right after Advise returns, so each helper in the
            // provider's list holds the cookie that Advise gave it.
            this.m_dwCookie = 0;
            // In each add method Advise runs before the delegate is stored. An event the component
            // raises in that gap reaches a stub whose field is still null, and that event is
            // dropped.
            this.m_WontDelegate = null;
            this.m_WillDelegate = null;
            this.m_SubOptionDelegate = null;
            this.m_ReadyToSendDelegate = null;
            this.m_ErrorDelegate = null;
            this.m_DontDelegate = null;
            this.m_DoDelegate = null;
            this.m_DisconnectedDelegate = null;
            this.m_DataInDelegate = null;
            this.m_ConnectedDelegate = null;
            this.m_CommandDelegate = null;
        }
        
        #region Event Stubs
        
        /// <summary>
        /// Each stub forwards one component event to its delegate. It does nothing when the
        /// delegate is null, which holds for every event except the one this helper was created
        /// for.
        /// </summary>
        public void Wont(ref short OptionCode) {
            // remove_Wont never clears this field. It unadvises the helper and drops it from the
            // list, and after that the component no longer calls this stub.
            if ((this.m_WontDelegate != null)) {
                // The argument is passed by reference, so a handler that assigns to it changes the
                // value the caller sees after the call returns.
                this.m_WontDelegate(ref OptionCode);
            }
        }
        
        /// <summary>
        /// Same shape as Wont: a null check, then one call that passes the caller's variable on by
        /// reference.
        /// </summary>
        public void Will(ref short OptionCode) {
            if ((this.m_WillDelegate != null)) {
                // If the delegate combines several handlers, they run in order, and each sees the
                // OptionCode left by the one before it.
                this.m_WillDelegate(ref OptionCode);
            }
        }
        
        /// <summary>
        /// Strings cannot be changed in place, so a handler changes the caller's value only by
        /// assigning a new string to SubOption.
        /// </summary>
        public void SubOption(ref string SubOption) {
            if ((this.m_SubOptionDelegate != null)) {
                this.m_SubOptionDelegate(ref SubOption);
            }
        }
        
        /// <summary>
        /// This is the only stub with no arguments, so nothing flows back from the handler to the
        /// caller.
        /// </summary>
        public void ReadyToSend() {
            if ((this.m_ReadyToSendDelegate != null)) {
                this.m_ReadyToSendDelegate();
            }
        }
        
        /// <summary>
        /// Both arguments are by reference, so a handler may replace the code, the description or
        /// both.
        /// </summary>
        public void Error(ref short ErrorCode, ref string Description) {
            if ((this.m_ErrorDelegate != null)) {
                // Nothing here catches exceptions, so an exception thrown by the handler leaves
                // this stub and goes back to whoever called it.
                this.m_ErrorDelegate(ref ErrorCode, ref Description);
            }
        }
        
        /// <summary>
        /// Mirrors Do but uses the Dont delegate. The two fields are separate, so a Do handler
        /// never sees Dont events.
        /// </summary>
        public void Dont(ref short OptionCode) {
            if ((this.m_DontDelegate != null)) {
                this.m_DontDelegate(ref OptionCode);
            }
        }
        
        /// <summary>
        /// Forwards only when m_DoDelegate is set, which is true only for helpers created by
        /// add_Do.
        /// </summary>
        public void Do(ref short OptionCode) {
            if ((this.m_DoDelegate != null)) {
                this.m_DoDelegate(ref OptionCode);
            }
        }
        
        /// <summary>
        /// Takes the same two by-reference arguments as Connected and Error: a short code followed
        /// by a string.
        /// </summary>
        public void Disconnected(ref short StatusCode, ref string Description) {
            if ((this.m_DisconnectedDelegate != null)) {
                this.m_DisconnectedDelegate(ref StatusCode, ref Description);
            }
        }
        
        /// <summary>
        /// A null Text is passed on as null; the stub does not check it.
        /// </summary>
        public void DataIn(ref string Text) {
            if ((this.m_DataInDelegate != null)) {
                this.m_DataInDelegate(ref Text);
            }
        }
        
        /// <summary>
        /// Forwards to the Connected handler only. A helper made by add_Disconnected has this field
        /// null and ignores the call.
        /// </summary>
        public void Connected(ref short StatusCode, ref string Description) {
            if ((this.m_ConnectedDelegate != null)) {
                this.m_ConnectedDelegate(ref StatusCode, ref Description);
            }
        }
        
        /// <summary>
        /// The set of stubs must match the _ITelnetEvents members this class implements, or the
        /// class does not compile.
        /// </summary>
        public void Command(ref short CommandCode) {
            if ((this.m_CommandDelegate != null)) {
                this.m_CommandDelegate(ref CommandCode);
            }
        }
        #endregion
    }
    
    /// <summary>
    ///_ITelnetEvents_EventProvider
    /// </summary>
    internal sealed partial class _ITelnetEvents_EventProvider : TELNETLib._ITelnetEvents_Event, System.IDisposable {
        
        /// <summary>
        /// Set by the constructor's cast. Init asks it for the connection point each time the
        /// provider has to connect again.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Holds the helpers of all eleven events together, in the order they were added. Removes
        /// search it from the start, and its count decides when the connection point is released.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Set by Init and cleared together with the list by the last remove. If the first Advise
        /// after Init throws, both stay set with an empty list, and the next add reuses them
        /// without calling Init.
        /// </summary>
        private System.Runtime.InteropServices.UCOMIConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Looks up the connection point for the event interface whose id is built from these
        /// bytes, and starts an empty helper list. It runs only inside the lock taken by the add
        /// methods.
        /// </summary>
        private void Init() {
            // Each add calls Init when the connection point is null; no remove calls it. A remove
            // on a provider with no connection therefore returns early instead.
            System.Runtime.InteropServices.UCOMIConnectionPoint tempConnectionPoint = null;
            // This Guid constructor needs exactly 16 bytes and throws otherwise, so the array must
            // keep its length.
            System.Guid tmpGUID = new System.Guid(new byte[] {
                        146,
                        113,
                        51,
                        83,
                        137,
                        247,
                        206,
                        17,
                        134,
                        248,
                        0,
                        32,
                        175,
                        216,
                        198,
                        219});
            // If this call throws, the two fields below keep their previous values and the add
            // that called Init fails with it.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmpGUID, out tempConnectionPoint);
            // Assigned only after FindConnectionPoint returns, so a failed lookup leaves the field
            // null, and the next add tries Init again.
            this.m_ConnectionPoint = tempConnectionPoint;
            // Init runs only when the connection point is null. After a remove that is also when
            // the list was nulled, so no live helper is lost here.
            this.m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        
        /// <summary>
        /// Subscribes handler to the Wont event. Each call makes its own helper and its own Advise,
        /// so adding the same handler twice gives two deliveries per event.
        /// </summary>
        public void add_Wont(TELNETLib._ITelnetEvents_WontEventHandler handler) {
            // Every add and remove, for all eleven events, locks this same instance. Because of
            // this, Init, Advise, Unadvise and list changes never interleave.
            System.Threading.Monitor.Enter(this);
            // Enter runs before the try, so if Enter throws, the finally never calls Exit on a
            // lock that was not taken.
            try {
                // The connection point is null before the first add and again after the last
                // remove. In both cases Init fetches it again.
                if ((this.m_ConnectionPoint == null)) {
                    // Init reads the container set by the constructor, so it can run at any add,
                    // not just the first.
                    this.Init();
                }
                // A fresh helper for each subscription gives each handler its own cookie, so one
                // handler can be unadvised without touching the others.
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                // Filled through the out parameter of Advise with the cookie for this helper.
                int tempInt = 0;
                // Advise runs before the delegate and the list entry are set. If it throws, the
                // helper is dropped and nothing is recorded, so the list only holds helpers that
                // have a cookie.
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                // Kept on the helper because remove_Wont needs it later to call Unadvise.
                _SinkHelper.m_dwCookie = tempInt;
                // The handler may be null. The helper is still advised, but its stub then ignores
                // every event.
                _SinkHelper.m_WontDelegate = handler;
                // remove_Wont searches this list, so a helper missing from it could not be
                // unadvised by any remove.
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                // Runs even when Init or Advise throws, so a failed add never leaves the provider
                // locked.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Removes one subscription made by add_Wont and disconnects its sink from the component.
        /// </summary>
        public void remove_Wont(TELNETLib._ITelnetEvents_WontEventHandler handler) {
            // Uses the same lock as the add methods, so the list and the connection point cannot
            // change while this search runs.
            System.Threading.Monitor.Enter(this);
            try {
                // A null list means nothing has been added since construction or since the last
                // helper was removed. A remove at that point silently does nothing.
                if ((this.m_aEventSinkHelpers == null)) {
                    // A return inside the try still runs the finally, so the lock is released on
                    // this path too.
                    return;
                }
                // The count is read before any removal, so the check below sees the size the list
                // had on entry.
                int helperCount = this.m_aEventSinkHelpers.Count;
                // Only the first matching helper is removed. If the same handler was added twice,
                // it takes two removes to stop both deliveries.
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    // The add methods put only helpers into the list, so this cast matches every
                    // entry they added.
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Only helpers made by add_Wont have this field set. A null handler never
                    // matches, so removing null does nothing. Delegate equality compares the
                    // target and the method, so a new delegate built from the same method and
                    // object still matches.
                    if (((tempHelper.m_WontDelegate != null) 
                                && tempHelper.m_WontDelegate.Equals(handler))) {
                        // The loop breaks right after this removal, so the index shift caused by
                        // RemoveAt never skips an element.
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // The entry is removed before Unadvise runs. If Unadvise throws, the
                        // helper is already out of the list, the release below is skipped, and the
                        // exception leaves after the lock is released.
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // A count of 1 means the list is now empty. The connection point is
                        // released, and both fields are nulled so the next add runs Init again.
                        // Example: after two adds, the first remove sees 2 and keeps the
                        // connection point; the second sees 1 and releases it.
                        if ((helperCount == 1)) {
                            // Drops the runtime wrapper's reference to the connection point. Init
                            // looks it up again if needed.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // Stopping here also keeps the loop from indexing a list that the lines
                        // above may have set to null.
                        break;
                    }
                }
            }
            finally {
                // Reached on every exit, including the early return and any exception from
                // Unadvise or ReleaseComObject.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_WillDelegate.
        /// </summary>
        public void add_Will(TELNETLib._ITelnetEvents_WillEventHandler handler) {
            // Takes the same monitor as every other add and remove, so a Will subscription cannot
            // interleave with, for example, a DataIn removal.
            System.Threading.Monitor.Enter(this);
            try {
                // A Will handler may be the one that reconnects, even if subscriptions of other
                // kinds came and went before it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                // Advise registers the helper for the whole event interface, so the component may
                // call any of its eleven stubs. Only the Will stub acts, because only
                // m_WillDelegate is set.
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The ten other delegate fields keep the null set by the constructor.
                _SinkHelper.m_WillDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_WillDelegate only.
        /// </summary>
        public void remove_Will(TELNETLib._ITelnetEvents_WillEventHandler handler) {
            // The whole removal, including Unadvise and any release, runs while this lock is held.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // Counts helpers of every event kind, not only Will ones.
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((tempHelper.m_WillDelegate != null) 
                                && tempHelper.m_WillDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // Because helperCount counts all kinds, the connection point survives
                        // while any subscription remains. Example: one Will handler and one Do
                        // handler give a count of 2. Removing the Will one keeps the point, and a
                        // later remove_Do sees 1 and releases it.
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        // The break runs whether or not the list was nulled, so each call removes
                        // at most one Will subscription.
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_SubOptionDelegate.
        /// </summary>
        public void add_SubOption(TELNETLib._ITelnetEvents_SubOptionEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Each SubOption handler gets its own helper and its own connection to the
                // component, even if an identical handler was added before.
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                // If Advise throws, this helper is dropped, and the exception leaves add_SubOption
                // once the finally has released the lock.
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // Only this field is set; the helper ignores the ten other kinds of event it may
                // be called for.
                _SinkHelper.m_SubOptionDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_SubOptionDelegate only.
        /// </summary>
        public void remove_SubOption(TELNETLib._ITelnetEvents_SubOptionEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // No list means no connection point either, so returning here also keeps Unadvise
                // from being called on null.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = this.m_aEventSinkHelpers.Count;
                // Searching from index 0 finds the earliest-added helper among equal handlers, so
                // that one is removed first.
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Helpers for the other events have m_SubOptionDelegate null and are passed
                    // over.
                    if (((tempHelper.m_SubOptionDelegate != null) 
                                && tempHelper.m_SubOptionDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // helperCount was read before RemoveAt, so 1 here means this was the last
                        // helper of any kind.
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_ReadyToSendDelegate.
        /// </summary>
        public void add_ReadyToSend(TELNETLib._ITelnetEvents_ReadyToSendEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // The connection point is fetched once for each connected period; later adds reuse
                // it until the last remove clears it.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                // The cookie comes back through tempInt and identifies this helper alone on this
                // connection point.
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // A ReadyToSend handler takes no arguments, so this helper passes no data on to
                // it.
                _SinkHelper.m_ReadyToSendDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_ReadyToSendDelegate only.
        /// </summary>
        public void remove_ReadyToSend(TELNETLib._ITelnetEvents_ReadyToSendEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // Read once, before the loop, and reused by the release check below.
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((tempHelper.m_ReadyToSendDelegate != null) 
                                && tempHelper.m_ReadyToSendDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Unadvise is told which sink to drop by the cookie alone; the helper
                        // object itself is not passed back.
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            // ReleaseComObject runs only after Unadvise, so the last sink is
                            // disconnected while the connection point is still usable.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_ErrorDelegate.
        /// </summary>
        public void add_Error(TELNETLib._ITelnetEvents_ErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                // Error handlers, like the others, each live in their own helper; nothing here
                // merges handlers of one kind into one sink.
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The Error stub later calls this handler with the code and the description by
                // reference.
                _SinkHelper.m_ErrorDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_ErrorDelegate only.
        /// </summary>
        public void remove_Error(TELNETLib._ITelnetEvents_ErrorEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // A remove before any add, or after everything was removed, finds null here and
                // does nothing.
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // A handler that was never added, or was already removed, matches nothing, and
                    // the method ends without a change.
                    if (((tempHelper.m_ErrorDelegate != null) 
                                && tempHelper.m_ErrorDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Passing a cookie other than this helper's would disconnect another
                        // subscriber's sink, which is why each helper stores its own.
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            // Released only for the last helper. While any other helper remains,
                            // its sink still depends on this connection point.
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_DontDelegate.
        /// </summary>
        public void add_Dont(TELNETLib._ITelnetEvents_DontEventHandler handler) {
            // The lock object is the provider itself, so any code that locks on this provider
            // waits until the add finishes.
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                // Advise is called with the lock held. The component may call into the stubs
                // during the call, but the stubs do not take this lock.
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The Dont stub later hands this handler the option code by reference.
                _SinkHelper.m_DontDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_DontDelegate only.
        /// </summary>
        public void remove_Dont(TELNETLib._ITelnetEvents_DontEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // The count before removal; the release check compares it with 1.
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    if (((tempHelper.m_DontDelegate != null) 
                                && tempHelper.m_DontDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Unadvise still runs under the lock, so no add can Advise a new helper on
                        // this connection point while it is being released below.
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Together with the null connection point, this returns the provider
                            // to the state it had before its first add.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_DoDelegate.
        /// </summary>
        public void add_Do(TELNETLib._ITelnetEvents_DoEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // A Do subscription starts a connection only when none is held at the moment of
                // the call.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // A helper added with a null handler stays in the list because no remove can match
                // it. While it is there, the count is always at least 2 when another helper is
                // removed, so a remove does not release the connection point.
                _SinkHelper.m_DoDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_DoDelegate only.
        /// </summary>
        public void remove_Do(TELNETLib._ITelnetEvents_DoEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Helpers made by other add methods have m_DoDelegate null here and are
                    // skipped.
                    if (((tempHelper.m_DoDelegate != null) 
                                && tempHelper.m_DoDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        // A count of 1 is the only case that releases. A remove that finds no
                        // match releases nothing, whatever the count.
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_DisconnectedDelegate.
        /// </summary>
        public void add_Disconnected(TELNETLib._ITelnetEvents_DisconnectedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The Disconnected stub passes this handler a status code and a description, both
                // by reference.
                _SinkHelper.m_DisconnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_DisconnectedDelegate only.
        /// </summary>
        public void remove_Disconnected(TELNETLib._ITelnetEvents_DisconnectedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                // Includes helpers of every kind, so it says nothing about how many Disconnected
                // handlers there are.
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Only the first helper holding an equal Disconnected handler matches; later
                    // duplicates stay connected.
                    if (((tempHelper.m_DisconnectedDelegate != null) 
                                && tempHelper.m_DisconnectedDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Nulling the list lets remove_Disconnected and every other remove
                            // return early until the next add.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_DataInDelegate.
        /// </summary>
        public void add_DataIn(TELNETLib._ITelnetEvents_DataInEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                // Whether this add calls Init depends only on the connection point, not on how
                // many DataIn handlers exist.
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The DataIn stub hands this handler the Text argument by reference.
                _SinkHelper.m_DataInDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_DataInDelegate only.
        /// </summary>
        public void remove_DataIn(TELNETLib._ITelnetEvents_DataInEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Compares only m_DataInDelegate, so a DataIn handler cannot remove a
                    // subscription of another kind.
                    if (((tempHelper.m_DataInDelegate != null) 
                                && tempHelper.m_DataInDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        // Disconnects this one sink; the other helpers' cookies stay valid on the
                        // same connection point.
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_ConnectedDelegate.
        /// </summary>
        public void add_Connected(TELNETLib._ITelnetEvents_ConnectedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The Connected stub passes this handler a status code and a description, both by
                // reference.
                _SinkHelper.m_ConnectedDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_ConnectedDelegate only.
        /// </summary>
        public void remove_Connected(TELNETLib._ITelnetEvents_ConnectedEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // The match uses delegate equality, so the caller need not keep the exact
                    // delegate instance it added.
                    if (((tempHelper.m_ConnectedDelegate != null) 
                                && tempHelper.m_ConnectedDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // Once the list is null, the next add, of any kind, runs Init and
                            // creates a new list.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as add_Wont, with the handler kept in m_CommandDelegate.
        /// </summary>
        public void add_Command(TELNETLib._ITelnetEvents_CommandEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_ConnectionPoint == null)) {
                    this.Init();
                }
                TELNETLib._ITelnetEvents_SinkHelper _SinkHelper = new TELNETLib._ITelnetEvents_SinkHelper();
                int tempInt = 0;
                this.m_ConnectionPoint.Advise(_SinkHelper, out tempInt);
                _SinkHelper.m_dwCookie = tempInt;
                // The Command stub hands this handler the command code by reference.
                _SinkHelper.m_CommandDelegate = handler;
                this.m_aEventSinkHelpers.Add(_SinkHelper);
            }
            finally {
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// Same pattern as remove_Wont, matching on m_CommandDelegate only.
        /// </summary>
        public void remove_Command(TELNETLib._ITelnetEvents_CommandEventHandler handler) {
            System.Threading.Monitor.Enter(this);
            try {
                if ((this.m_aEventSinkHelpers == null)) {
                    return;
                }
                int helperCount = this.m_aEventSinkHelpers.Count;
                for (int i = 0; (i < helperCount); i = (i + 1)) {
                    TELNETLib._ITelnetEvents_SinkHelper tempHelper = ((TELNETLib._ITelnetEvents_SinkHelper)(this.m_aEventSinkHelpers[i]));
                    // Only helpers whose Command field is set can match; all others are skipped.
                    if (((tempHelper.m_CommandDelegate != null) 
                                && tempHelper.m_CommandDelegate.Equals(handler))) {
                        this.m_aEventSinkHelpers.RemoveAt(i);
                        this.m_ConnectionPoint.Unadvise(tempHelper.m_dwCookie);
                        if ((helperCount == 1)) {
                            System.Runtime.InteropServices.Marshal.ReleaseComObject(this.m_ConnectionPoint);
                            this.m_ConnectionPoint = null;
                            // After this, m_ConnectionPoint and the list are both null, the same
                            // state as a provider that has never had an add.
                            this.m_aEventSinkHelpers = null;
                        }
                        break;
                    }
                }
            }
            finally {
                // Every add and remove pair follows the same order: lock, Init when needed, Advise
                // or Unadvise, release when the list empties, unlock.
                System.Threading.Monitor.Exit(this);
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException when the object is not a connection point
        /// container. Nothing is connected to the component until the first handler is added.
        /// </summary>
        public _ITelnetEvents_EventProvider(object containerObject) {
            // Only the container is kept. Init looks up the connection point from it whenever a
            // subscription needs one.
            this.m_ConnectionPointContainer = ((System.Runtime.InteropServices.UCOMIConnectionPointContainer)(containerObject));
        }
        
        /// <summary>
        /// Finalization is suppressed after this call, so the finalizer does not run again later
        /// for this instance.
        /// </summary>
        public void Dispose() {
            // Finalize runs here, at Dispose time, before the finalizer is suppressed below.
            this.Finalize();
            System.GC.SuppressFinalize(this);
        }
    }
    
    /// <summary>
    ///ITelnet
    /// </summary>
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    [System.Runtime.InteropServices.GuidAttribute("53337191-F789-11CE-86F8-0020AFD8C6DB")]
    [System.Runtime.InteropServices.ComImport()]
    public interface ITelnet {
        
        /// <summary>
        /// Strings go across as BSTRs and objects as VARIANTs, the defaults for a COM interface.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        bool AcceptData { get; set; }
        
        /// <summary>
        /// The properties use ids 1 to 39 in declaration order, then 242; each id must stay paired
        /// with its name.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        int BytesSent { get; set; }
        
        /// <summary>
        /// A short. On TelnetClass this property is implemented explicitly because that class also
        /// has an event named Command.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        short Command { get; set; }
        
        /// <summary>
        /// Readable and settable in this declaration. TelnetClass implements it explicitly because
        /// it also has a Connected event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        bool Connected { get; set; }
        
        /// <summary>
        /// A string member. The object-typed DataToSendB has its own id, 33.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        string DataToSend { get; set; }
        
        /// <summary>
        /// DontOption, DoOption, WillOption and WontOption are all shorts, the same type that the
        /// Do, Dont, Will and Wont events pass by reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        short DontOption { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        short DoOption { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        string DoSubOption { get; set; }
        
        /// <summary>
        /// A string member; its object-typed counterpart is FirewallDataB, id 35.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        string FirewallData { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        string FirewallHost { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        string FirewallPassword { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        int FirewallPort { get; set; }
        
        /// <summary>
        /// Typed as the TFirewallType enum below, where only the values 0 to 3 have names.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        TELNETLib.TFirewallType FirewallType { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        string FirewallUser { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        bool KeepAlive { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        bool Linger { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        string LocalHost { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        int LocalPort { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        string RemoteHost { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        int RemotePort { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        int SocketHandle { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        short Timeout { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        bool Transparent { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        string UrgentData { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        short WillOption { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        string WinsockInfo { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        bool WinsockLoaded { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        int WinsockMaxDatagramSize { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        int WinsockMaxSockets { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        string WinsockPath { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        string WinsockStatus { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        short WontOption { get; set; }
        
        /// <summary>
        /// Declared as object, so it crosses as a VARIANT; the component decides which variant
        /// types it accepts.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        object DataToSendB { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        object DoSubOptionB { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        object FirewallDataB { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        object UrgentDataB { get; set; }
        
        /// <summary>
        /// Also an object, like the other members with ids 33 to 38.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        object DataInTextB { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        object SubOptionSubOptionB { get; set; }
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        string OK { get; set; }
        
        /// <summary>
        /// Its id, 242, stands apart from the run of 1 to 39 used by the other properties, but it
        /// must still match the component's own.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(242)]
        int CharsetMode { get; set; }
        
        /// <summary>
        /// -552 is the standard dispatch id for an ActiveX control's About box.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void AboutBox();
        
        /// <summary>
        /// The order of members in this interface sets the vtable slots the COM object is called
        /// through, and each DispId must match the component's own. Do not reorder, insert or
        /// renumber them. Host is marshalled as a BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(501)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Connect([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Host);
        
        /// <summary>
        /// Failure results from the component surface in .NET as exceptions, because these
        /// interface methods do not preserve the COM signature.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(502)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Disconnect();
        
        /// <summary>
        /// Takes no arguments; any work it does happens inside the component.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(503)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void DoEvents();
        
        /// <summary>
        /// Text is marshalled as a BSTR, and a null string goes across as a null BSTR.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(504)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void Send([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// piUnk is marshalled as a raw IUnknown pointer, so any object passed must be usable from
        /// COM.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnStartPage([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object piUnk);
        
        /// <summary>
        /// Takes no arguments, unlike OnStartPage, which passes an object as a raw IUnknown.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        void OnEndPage();
    }
    
    /// <summary>
    ///TFirewallType
    /// </summary>
    public enum TFirewallType {
        /// <summary>
        /// These values reach the component as plain integers, so they must keep their numbers.
        /// </summary>
        fwNone = 0,
        /// <summary>
        /// The values run from 0 to 3 with no gaps. A cast from any other int still compiles and is
        /// passed on unchanged.
        /// </summary>
        fwTunnel = 1,
        fwSOCKS4 = 2,
        fwSOCKS5 = 3,
    }
    
    /// <summary>
    ///TelnetClass
    /// </summary>
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("TELNETLib._ITelnetEvents\0\0")]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("53337190-F789-11CE-86F8-0020AFD8C6DB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(6)))]
    [System.Runtime.InteropServices.ComImport()]
    public class TelnetClass : TELNETLib.ITelnet, TELNETLib.Telnet, TELNETLib._ITelnetEvents_Event {
        
        /// <summary>
        /// Public and virtual, so calls through a TelnetClass reference and calls through ITelnet
        /// reach the same COM member by the same id.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern bool AcceptData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern int BytesSent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Implemented explicitly because the class also declares an event named Command, and a
        /// class cannot have two members with that name. Reach this property through an ITelnet
        /// reference.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        extern short TELNETLib.ITelnet.Command {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Implemented explicitly for the same reason as Command: the class also has a Connected
        /// event.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        extern bool TELNETLib.ITelnet.Connected {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Unlike Command and Connected, this and the remaining properties are public, so no cast
        /// to ITelnet is needed.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern string DataToSend {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern short DontOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern short DoOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern string DoSubOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern string FirewallData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern string FirewallHost {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern string FirewallPassword {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern int FirewallPort {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Uses the same enum type as ITelnet, so no conversion is needed between the two
        /// declarations.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern TELNETLib.TFirewallType FirewallType {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern string FirewallUser {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        public virtual extern bool KeepAlive {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern bool Linger {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern string LocalHost {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern int LocalPort {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern string RemoteHost {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(20)]
        public virtual extern int RemotePort {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern int SocketHandle {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        public virtual extern short Timeout {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern bool Transparent {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern string UrgentData {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern short WillOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern string WinsockInfo {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern bool WinsockLoaded {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern int WinsockMaxDatagramSize {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(29)]
        public virtual extern int WinsockMaxSockets {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(30)]
        public virtual extern string WinsockPath {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(31)]
        public virtual extern string WinsockStatus {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(32)]
        public virtual extern short WontOption {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// One of six object-typed members, ids 33 to 38, each crossing as a VARIANT.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(33)]
        public virtual extern object DataToSendB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(34)]
        public virtual extern object DoSubOptionB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(35)]
        public virtual extern object FirewallDataB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(36)]
        public virtual extern object UrgentDataB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(37)]
        public virtual extern object DataInTextB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(38)]
        public virtual extern object SubOptionSubOptionB {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        [System.Runtime.InteropServices.DispIdAttribute(39)]
        public virtual extern string OK {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// Uses the same id, 242, as ITelnet; a change to one side must be made on the other.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(242)]
        public virtual extern int CharsetMode {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] get;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] set;
        }
        
        /// <summary>
        /// These extern members have no managed body. Each call goes to the COM object created from
        /// the class GUID above, using the same ids as ITelnet, so both declarations must stay in
        /// step. The event interface list in the attribute above is null-separated and ends with a
        /// double null, as the string form of that attribute requires.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(-552)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void AboutBox();
        
        /// <summary>
        /// Host is marshalled as a BSTR, as in ITelnet; both declarations must keep the same
        /// marshalling.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(501)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Connect([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Host);
        
        [System.Runtime.InteropServices.DispIdAttribute(502)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Disconnect();
        
        [System.Runtime.InteropServices.DispIdAttribute(503)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void DoEvents();
        
        /// <summary>
        /// Text is marshalled as a BSTR here too, matching the interface declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(504)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void Send([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.BStr)] string Text);
        
        /// <summary>
        /// piUnk crosses as an IUnknown, matching the ITelnet declaration.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1610743891)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnStartPage([System.Runtime.InteropServices.In(), System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object piUnk);
        
        [System.Runtime.InteropServices.DispIdAttribute(1610743892)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        public virtual extern void OnEndPage();
        
        /// <summary>
        /// Because this event is named Command, the Command property above has to be an explicit
        /// interface implementation.
        /// </summary>
        public virtual extern event TELNETLib._ITelnetEvents_CommandEventHandler Command;
        
        /// <summary>
        /// This event shares its name with the Connected property, which is why that property is
        /// implemented explicitly.
        /// </summary>
        public virtual extern event TELNETLib._ITelnetEvents_ConnectedEventHandler Connected;
        
        public virtual extern event TELNETLib._ITelnetEvents_DataInEventHandler DataIn;
        
        public virtual extern event TELNETLib._ITelnetEvents_DisconnectedEventHandler Disconnected;
        
        public virtual extern event TELNETLib._ITelnetEvents_DoEventHandler Do;
        
        public virtual extern event TELNETLib._ITelnetEvents_DontEventHandler Dont;
        
        public virtual extern event TELNETLib._ITelnetEvents_ErrorEventHandler Error;
        
        public virtual extern event TELNETLib._ITelnetEvents_ReadyToSendEventHandler ReadyToSend;
        
        public virtual extern event TELNETLib._ITelnetEvents_SubOptionEventHandler SubOption;
        
        public virtual extern event TELNETLib._ITelnetEvents_WillEventHandler Will;
        
        /// <summary>
        /// Like the other ten events, it uses the delegate type that the provider's add_Wont and
        /// remove_Wont take; both classes implement _ITelnetEvents_Event.
        /// </summary>
        public virtual extern event TELNETLib._ITelnetEvents_WontEventHandler Wont;
    }
}
