/*
 * Connects the component's outgoing events to .NET delegates and declares the runtime wrappers for
 * its creatable classes. When code subscribes to an event on HttpXComClass, the runtime hands the
 * add or remove to _IHttpXComEvents_EventProvider, built over the wrapped object. On first use the
 * provider looks up the connection point for _IHttpXComEvents. For each handler it advises a new
 * _IHttpXComEvents_SinkHelper holding that delegate, records the returned cookie and keeps the
 * sink in a list. The component then calls the sink's methods, which forward to the delegate.
 * Removal unadvises by cookie and, when the last sink goes, releases the connection point, all
 * under a lock on the provider.
 */
namespace DrabeLor
{
    using System;
    using System.Runtime.InteropServices;
    using System.Reflection;
    using System.Collections;
    using System.Diagnostics;

    /// <summary>
    /// One sink is created per subscribed handler, and only one of its delegate fields is assigned,
    /// by the add_ method that made it. The component's calls to the sink's other methods find null
    /// and do nothing. ClassInterface None means COM sees only _IHttpXComEvents on it.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IHttpXComEvents_SinkHelper : _IHttpXComEvents
    {
        /// <summary>
        /// Set by add_CertificateInfo after Advise, and compared by remove_CertificateInfo to find
        /// this sink.
        /// </summary>
        public _IHttpXComEvents_CertificateInfoEventHandler m_CertificateInfoDelegate;
        public _IHttpXComEvents_ProgressEventHandler m_ProgressDelegate;
        public _IHttpXComEvents_HeadersDoneEventHandler m_HeadersDoneDelegate;
        public _IHttpXComEvents_DisconnectedEventHandler m_DisconnectedDelegate;
        public _IHttpXComEvents_ConnectedEventHandler m_ConnectedDelegate;
        public _IHttpXComEvents_DebugEventHandler m_DebugDelegate;
        public _IHttpXComEvents_DoneEventHandler m_DoneDelegate;
        public _IHttpXComEvents_StateChangedEventHandler m_StateChangedDelegate;
        /// <summary>
        /// Cookie returned by IConnectionPoint.Advise for this sink. Unadvise needs it to detach
        /// the sink, so it is kept until removal or Finalize.
        /// </summary>
        public int m_dwCookie;
        /// <summary>
        /// Passes Cancel by reference to the handler, so a value the handler sets is what the
        /// component reads back through the [In, Out] parameter.
        /// </summary>
        public void CertificateInfo(DrabeLor.HttpXMethodsEnum Method, DrabeLor.HttpXRequest Request, DrabeLor.HttpXResponse Response, string Subject, string Issuer, string CAsubject, string CAissuer, DrabeLor.CertErrorsEnum CertError, ref bool Cancel)
        {
            if (m_CertificateInfoDelegate != null)
                m_CertificateInfoDelegate(Method, Request, Response, Subject, Issuer, CAsubject, CAissuer, CertError, ref Cancel);
        }
        /// <summary>
        /// The null check matters for two reasons. The sink is advised before its delegate field is
        /// written, and it is called for every event the component fires. A call can therefore find
        /// no handler for this event, and then nothing happens.
        /// </summary>
        public void Progress(DrabeLor.HttpXMethodsEnum Method, DrabeLor.HttpXRequest Request, DrabeLor.HttpXResponse Response, int Position, int Total)
        {
            if (m_ProgressDelegate != null)
                m_ProgressDelegate(Method, Request, Response, Position, Total);
        }
        public void HeadersDone(DrabeLor.HttpXMethodsEnum Method, DrabeLor.HttpXRequest Request, DrabeLor.HttpXResponse Response)
        {
            if (m_HeadersDoneDelegate != null)
                m_HeadersDoneDelegate(Method, Request, Response);
        }
        public void Disconnected()
        {
            if (m_DisconnectedDelegate != null)
                m_DisconnectedDelegate();
        }
        public void Connected()
        {
            if (m_ConnectedDelegate != null)
                m_ConnectedDelegate();
        }
        /// <summary>
        /// Forwards the message unchanged; a null BSTR from the component arrives here as a null
        /// string.
        /// </summary>
        public void Debug(string DebugMsg)
        {
            if (m_DebugDelegate != null)
                m_DebugDelegate(DebugMsg);
        }
        public void Done(DrabeLor.HttpXMethodsEnum Method, DrabeLor.HttpXRequest Request, DrabeLor.HttpXResponse Response, short ErrorCode, string ErrorString)
        {
            if (m_DoneDelegate != null)
                m_DoneDelegate(Method, Request, Response, ErrorCode, ErrorString);
        }
        public void StateChanged(DrabeLor.HttpXStatesEnum NewState, DrabeLor.HttpXStatesEnum OldState)
        {
            if (m_StateChangedDelegate != null)
                m_StateChangedDelegate(NewState, OldState);
        }
        /// <summary>
        /// Internal, so only code in this assembly, such as the provider, creates sinks. The
        /// explicit assignments match the defaults a new object already has, leaving the cookie at
        /// 0 until Advise supplies the real one.
        /// </summary>
        internal _IHttpXComEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_CertificateInfoDelegate = null;
            m_ProgressDelegate = null;
            m_HeadersDoneDelegate = null;
            m_DisconnectedDelegate = null;
            m_ConnectedDelegate = null;
            m_DebugDelegate = null;
            m_DoneDelegate = null;
            m_StateChangedDelegate = null;
        }
    }

    [StructLayout(LayoutKind.Auto)]
    internal sealed partial class _IHttpXComEvents_EventProvider : _IHttpXComEvents_Event, IDisposable
    {
        /// <summary>
        /// The wrapped COM object, cast by the constructor; Init is the only member that reads it,
        /// to find the connection point.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPointContainer m_ConnectionPointContainer;
        /// <summary>
        /// Sinks currently advised, in order of subscription. It is null before the first add and
        /// after the last remove, and Init creates it together with m_ConnectionPoint.
        /// </summary>
        private System.Collections.ArrayList m_aEventSinkHelpers;
        /// <summary>
        /// Connection point for _IHttpXComEvents. While it is null, the next add calls Init first.
        /// </summary>
        private System.Runtime.InteropServices.ComTypes.IConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// The Guid built here has the same value as the one declared on _IHttpXComEvents, so
        /// FindConnectionPoint returns the point that fires those events. If the lookup fails, it
        /// throws before either field is assigned, and both stay null.
        /// </summary>
        private void Init()
        {
            System.Runtime.InteropServices.ComTypes.IConnectionPoint pCP = null;
            Guid g = new Guid(0x3416C123, 0xFC2D, 0x11D2, 0x9C, 0x42, 0x00, 0xC0, 0xDF, 0xC2, 0xE3, 0x2C);
            m_ConnectionPointContainer.FindConnectionPoint(ref g, out pCP);
            m_ConnectionPoint = pCP;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }
        /// <summary>
        /// The lock on the provider object serializes this with every other add_ and remove_ and
        /// with Finalize, since they all share the list and the connection point.
        /// </summary>
        public void add_CertificateInfo(_IHttpXComEvents_CertificateInfoEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // The connection point is found lazily, on the first subscription, or again after
                // a removal emptied the list and released it.
                if (m_ConnectionPoint == null)
                    Init();
                // A fresh sink per handler gives each subscription its own cookie. Adding the same
                // handler twice gives two sinks, and the component then calls it twice per event.
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                // If Advise throws, the sink is never listed, so nothing is left to unadvise, and
                // the finally block still releases the lock.
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                // The delegate is stored after Advise, so an event fired in between reaches a sink
                // whose field is still null and is ignored.
                pSinkHelper.m_CertificateInfoDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Removes at most one subscription: the first listed sink whose CertificateInfo delegate
        /// equals the handler, meaning the same target and method. A handler never added, or
        /// already removed, leaves everything unchanged.
        /// </summary>
        public void remove_CertificateInfo(_IHttpXComEvents_CertificateInfoEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                // A null list means nothing is advised, so return before touching
                // m_ConnectionPoint, which is then null too.
                if (m_aEventSinkHelpers == null)
                    return;
                // nCount is taken before any removal, so nCount == 1 below means the matching sink
                // was the only one listed.
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_CertificateInfoDelegate != null)
                        if ((pSinkHelper.m_CertificateInfoDelegate.Equals(handler)))
                        {
                            // RemoveAt shifts later entries down; the break that follows keeps the
                            // loop from reading a shifted index.
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            // Unadvise uses the cookie Advise returned, so the component stops
                            // calling this sink.
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // Once the last sink is gone, release the connection point and null
                            // both fields, so that the next add runs Init and finds the point
                            // afresh.
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same steps as add_CertificateInfo, but the handler goes into m_ProgressDelegate.
        /// Progress subscriptions share the one connection point and list with every other event.
        /// </summary>
        public void add_Progress(_IHttpXComEvents_ProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_ProgressDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Matches only sinks made by add_Progress, because every other sink leaves
        /// m_ProgressDelegate null and the check below skips it.
        /// </summary>
        public void remove_Progress(_IHttpXComEvents_ProgressEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_ProgressDelegate != null)
                        if ((pSinkHelper.m_ProgressDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // nCount counts sinks for every event, so the release happens only
                            // when no subscription of any kind remains. For example, with one
                            // Progress sink and one Done sink nCount is 2, and removing the
                            // Progress one keeps the connection point.
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// As in every add_ method, an Advise failure after a fresh Init leaves the connection
        /// point and an empty list in place until Finalize.
        /// </summary>
        public void add_HeadersDone(_IHttpXComEvents_HeadersDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_HeadersDoneDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// A handler that was added twice takes two calls to remove, and each call detaches the
        /// first matching sink in list order.
        /// </summary>
        public void remove_HeadersDone(_IHttpXComEvents_HeadersDoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_HeadersDoneDelegate != null)
                        if ((pSinkHelper.m_HeadersDoneDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Stores the handler in m_DisconnectedDelegate; the finally block releases the lock even
        /// if Init or Advise throws.
        /// </summary>
        public void add_Disconnected(_IHttpXComEvents_DisconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_DisconnectedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Delegate equality means a separately created delegate for the same method on the same
        /// target object matches, so the caller need not keep the original instance.
        /// </summary>
        public void remove_Disconnected(_IHttpXComEvents_DisconnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_DisconnectedDelegate != null)
                        if ((pSinkHelper.m_DisconnectedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// m_ConnectionPoint is non-null after the check, because Init either sets it or throws.
        /// </summary>
        public void add_Connected(_IHttpXComEvents_ConnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_ConnectedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// The lock is held across Unadvise and ReleaseComObject, so no add can see the released
        /// point before the fields are nulled.
        /// </summary>
        public void remove_Connected(_IHttpXComEvents_ConnectedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_ConnectedDelegate != null)
                        if ((pSinkHelper.m_ConnectedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Each Debug subscription costs one Advise on the component, as does a subscription to any
        /// other event.
        /// </summary>
        public void add_Debug(_IHttpXComEvents_DebugEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_DebugDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// m_ConnectionPoint is used below without a null check; while the list is non-null, Init
        /// has set it.
        /// </summary>
        public void remove_Debug(_IHttpXComEvents_DebugEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_DebugDelegate != null)
                        if ((pSinkHelper.m_DebugDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void add_Done(_IHttpXComEvents_DoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_DoneDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// When no sink matches, the loop ends with no change and both fields stay as they were.
        /// </summary>
        public void remove_Done(_IHttpXComEvents_DoneEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_DoneDelegate != null)
                        if ((pSinkHelper.m_DoneDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Same pattern as add_CertificateInfo, with the handler stored in m_StateChangedDelegate.
        /// </summary>
        public void add_StateChanged(_IHttpXComEvents_StateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint == null)
                    Init();
                _IHttpXComEvents_SinkHelper pSinkHelper = new _IHttpXComEvents_SinkHelper();
                int dwCookie = 0;
                m_ConnectionPoint.Advise(pSinkHelper, out dwCookie);
                pSinkHelper.m_dwCookie = dwCookie;
                pSinkHelper.m_StateChangedDelegate = handler;
                m_aEventSinkHelpers.Add(pSinkHelper);
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        public void remove_StateChanged(_IHttpXComEvents_StateChangedEventHandler handler)
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_aEventSinkHelpers == null)
                    return;
                int nCount = m_aEventSinkHelpers.Count;
                for (int nIndex = 0; nIndex < nCount; nIndex++)
                {
                    _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                    if (pSinkHelper.m_StateChangedDelegate != null)
                        if ((pSinkHelper.m_StateChangedDelegate.Equals(handler)))
                        {
                            m_aEventSinkHelpers.RemoveAt(nIndex);
                            m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                            // As in the other remove_ methods, nulling m_aEventSinkHelpers makes
                            // later removals return at once until an add rebuilds the list.
                            if (nCount == 1)
                            {
                                System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                                m_ConnectionPoint = null;
                                m_aEventSinkHelpers = null;
                            }
                            break;

                        }
                }
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
        /// <summary>
        /// Only stores the container. The cast queries the COM object for IConnectionPointContainer
        /// and throws InvalidCastException if it lacks that interface. No connection point is
        /// sought until the first add.
        /// </summary>
        public _IHttpXComEvents_EventProvider(object container)
        {
            m_ConnectionPointContainer = (System.Runtime.InteropServices.ComTypes.IConnectionPointContainer)container;
        }
        /// <summary>
        /// Runs Finalize, which takes the provider lock, unadvises every listed sink and releases
        /// the connection point; then it tells the GC not to finalize the provider.
        /// </summary>
        public void Dispose()
        {
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Passed as BufferType to IMStream.Read; the values must match the component's numbering.
    /// </summary>
    public enum BufferTypes
    {
        ByteArrayBuffer = 0,
        StringBuffer = 1,
        BytePointer = 2
    }

    /// <summary>
    /// Arrives as CertError in CertificateInfo. CertNoError is 0, so a default value of this type
    /// reads as no error.
    /// </summary>
    public enum CertErrorsEnum
    {
        CertNoError = 0,
        CertNotRead = 1,
        CertExpired = 2,
        CertValidityPeriodNesting = 3,
        CertRole = 4,
        CertPathLenConst = 5,
        CertCritical = 6,
        CertPurpose = 7,
        CertIssuerChaining = 8,
        CertMalformed = 9,
        CertUntrustedRoot = 10,
        CertChaining = 11,
        CertTrustFail = 12,
        CertRevoked = 13,
        CertUntrustedTestRoot = 14,
        CertRevocationFailure = 15,
        CertCNNoMatch = 16,
        CertWrongUsage = 17,
        CertUnknownError = 18
    }

    /// <summary>
    /// Values run from 0 to 5, and FirewallTypeNone is 0, the value any unset field of this type
    /// holds.
    /// </summary>
    public enum FirewallTypeEnum
    {
        FirewallTypeNone = 0,
        FirewallTypeSocks4 = 1,
        FirewallTypeSocks5 = 2,
        FirewallTypeProxy = 3,
        FirewallTypePipe = 4,
        FirewallTypeSSLProxy = 5
    }

    /// <summary>
    /// Two modes, 0 and 1; HttpXTrueBlocking is the default value of the type.
    /// </summary>
    public enum HttpXBlockingModesEnum
    {
        HttpXTrueBlocking = 0,
        HttpXPseudoBlocking = 1
    }

    /// <summary>
    /// Runtime-callable wrapper for the creatable class. ComImport with extern members means each
    /// call is dispatched to the COM object. ComSourceInterfaces names _IHttpXComEvents as the
    /// event source whose events, declared below, the runtime routes through the event provider.
    /// </summary>
    [ComImport()]
    [Guid("3416C122-FC2D-11D2-9C42-00C0DFC2E32C")]
    [ComSourceInterfaces("DrabeLor._IHttpXComEvents")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Host")]
    [ClassInterface(ClassInterfaceType.None)]
    public class HttpXComClass : IHttpXCom, HttpXCom, _IHttpXComEvents_Event
    {

        ////  wrapper for About
        [DispId(-552)]
        public virtual extern void About();

        ////  wrapper for StateString
        [return: MarshalAs(UnmanagedType.BStr)]
        [DispId(18)]
        public virtual extern string StateString([In] HttpXStatesEnum StateNo);

        ////  wrapper for Connect
        [DispId(19)]
        public virtual extern bool Connect(
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Host,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Port);

        ////  wrapper for Disconnect
        [DispId(20)]
        public virtual extern void Disconnect();

        ////  wrapper for Get
        [DispId(21)]
        public virtual extern bool Get([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Head
        [DispId(22)]
        public virtual extern bool Head([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Put
        [DispId(23)]
        public virtual extern bool Put([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Post
        [DispId(24)]
        public virtual extern bool Post([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Trace
        [DispId(25)]
        public virtual extern bool Trace([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Delete
        [DispId(26)]
        public virtual extern bool Delete([In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Custom
        [DispId(27)]
        public virtual extern bool Custom(
            [MarshalAs(UnmanagedType.BStr)] ref string Method,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object Request);

        ////  wrapper for Reset
        [DispId(33)]
        public virtual extern void Reset();

        /// <summary>
        /// These extern events have no managed storage. Subscribing on an instance reaches the
        /// provider's matching add_ method through the ComEventInterface mapping on
        /// _IHttpXComEvents_Event.
        /// </summary>
        public virtual extern event _IHttpXComEvents_CertificateInfoEventHandler CertificateInfo;

        public virtual extern event _IHttpXComEvents_ProgressEventHandler Progress;

        public virtual extern event _IHttpXComEvents_HeadersDoneEventHandler HeadersDone;

        public virtual extern event _IHttpXComEvents_DisconnectedEventHandler Disconnected;

        public virtual extern event _IHttpXComEvents_ConnectedEventHandler Connected;

        public virtual extern event _IHttpXComEvents_DebugEventHandler Debug;

        public virtual extern event _IHttpXComEvents_DoneEventHandler Done;

        public virtual extern event _IHttpXComEvents_StateChangedEventHandler StateChanged;
    }

    /// <summary>
    /// Wrapper for the header collection; foreach over an instance goes through GetEnumerator and
    /// the custom marshaler declared on it.
    /// </summary>
    [ComImport()]
    [Guid("596BE202-3818-11D4-B45D-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [DefaultMember("Item")]
    [ClassInterface(ClassInterfaceType.None)]
    public class HttpXHeadersClass : IHttpXHeaders, HttpXHeaders, IEnumerable
    {

        ////  wrapper for get_Item
        [DispId(0)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern HttpXHeader get_Item([MarshalAs(UnmanagedType.Struct)] object ID);

        ////  wrapper for set_Item
        [DispId(0)]
        public virtual extern void set_Item(
            [MarshalAs(UnmanagedType.Struct)] object ID,
            [In, MarshalAs(UnmanagedType.BStr)] string pVal);

        ////  wrapper for GetEnumerator
        [DispId(-4)]
        [TypeLibFunc(TypeLibFuncFlags.FRestricted)]
        [return: MarshalAs(UnmanagedType.CustomMarshaler,
            MarshalType = "System.Runtime.InteropServices.CustomMarshalers.EnumeratorToEnumVariantMarshaler, CustomMarshalers, Version=1.0.5000.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a")]
        public virtual extern IEnumerator GetEnumerator();

        ////  wrapper for Clear
        [DispId(3)]
        public virtual extern void Clear();

        ////  wrapper for Remove
        [DispId(4)]
        public virtual extern void Remove([MarshalAs(UnmanagedType.Struct)] object ID);
    }

    /// <summary>
    /// Automatic is 0, so it is the value of any unset HttpXKeepAlives.
    /// </summary>
    public enum HttpXKeepAlives
    {
        Automatic = 0,
        Always = 1,
        Never = 2
    }

    /// <summary>
    /// Passed as Method to Done, HeadersDone, Progress and CertificateInfo. MethodUnknown is 0 and
    /// so is the default, and MethodCUSTOM is 7.
    /// </summary>
    public enum HttpXMethodsEnum
    {
        MethodUnknown = 0,
        MethodGET = 1,
        MethodHEAD = 2,
        MethodPOST = 3,
        MethodPUT = 4,
        MethodDELETE = 5,
        MethodTRACE = 6,
        MethodCUSTOM = 7
    }

    /// <summary>
    /// Wrapper for the request object; its two upload methods are dispatched to the component like
    /// the other extern members.
    /// </summary>
    [ComImport()]
    [Guid("9F27B9C5-3810-11D4-B45D-00C0DFC2E32C")]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ClassInterface(ClassInterfaceType.None)]
    public class HttpXRequestClass : IHttpXRequest, HttpXRequest
    {

        ////  wrapper for PrepareFileUpload
        [DispId(6)]
        public virtual extern void PrepareFileUpload(
            [In, MarshalAs(UnmanagedType.BStr)] string VarName,
            [MarshalAs(UnmanagedType.BStr)] string Filename,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ContentType);

        ////  wrapper for PrepareVariableUpload
        [DispId(7)]
        public virtual extern void PrepareVariableUpload(
            [MarshalAs(UnmanagedType.BStr)] string VarName,
            [MarshalAs(UnmanagedType.BStr)] string VarValue,
            [In, Optional, MarshalAs(UnmanagedType.Struct)] object ContentType);
    }

    /// <summary>
    /// These values are what StateChanged reports as NewState and OldState, and what StateString
    /// takes. StateNotConnected is 0, the default of this type.
    /// </summary>
    public enum HttpXStatesEnum
    {
        StateNotConnected = 0,
        StateConnecting = 1,
        StateConnected = 2,
        StateSendingHeaders = 3,
        StateSendingBody = 4,
        StateReceivingHeaders = 5,
        StateReceivingBody = 6,
        StateDisconnecting = 7
    }
}
