/*
 * Wraps a COM component for .NET code: IMX and MXClass expose its methods, and the event provider
 * turns .NET event subscriptions into COM connection-point advisories. Each add on Response or
 * Error creates a new sink helper, registers it with the component's connection point, and keeps
 * it and its cookie in a shared list. The component then calls the sink, which forwards the call
 * to the one delegate it holds. Remove finds the sink by delegate equality and unadvises it; when
 * it was the last sink, the connection point is released so the next add starts again from Init.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace MXLib
{
    /// <summary>
    /// Receives event calls from the COM component. Each instance serves one subscription, so only
    /// one of its two delegates is set, and the null checks drop calls for the other event.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMXEvents_SinkHelper : _IMXEvents
    {
        public _IMXEvents_ResponseEventHandler m_ResponseDelegate;

        public _IMXEvents_ErrorEventHandler m_ErrorDelegate;

        /// <summary>
        /// Cookie returned by Advise for this sink; remove and Finalize pass it to Unadvise to
        /// detach exactly this sink.
        /// </summary>
        public int m_dwCookie;

        public void Response(ref short RequestId, ref string Domain, ref string MailServer, ref short Precedence, ref int TimeToLive, ref short StatusCode, ref string Description)
        {
            if (m_ResponseDelegate != null)
            {
                // Parameters stay by ref, so a handler's changes to them reach this method's ref
                // arguments.
                m_ResponseDelegate(ref RequestId, ref Domain, ref MailServer, ref Precedence, ref TimeToLive, ref StatusCode, ref Description);
            }
        }

        public void Error(ref short ErrorCode, ref string Description)
        {
            if (m_ErrorDelegate != null)
            {
                m_ErrorDelegate(ref ErrorCode, ref Description);
            }
        }

        /// <summary>
        /// Only code in this assembly creates sinks; the cookie and delegates are filled in by the
        /// provider after Advise.
        /// </summary>
        internal _IMXEvents_SinkHelper()
        {
            m_dwCookie = 0;
            m_ResponseDelegate = null;
            m_ErrorDelegate = null;
        }
    }

    sealed class _IMXEvents_EventProvider : _IMXEvents_Event, System.IDisposable
    {
        /// <summary>
        /// Set by the constructor and read only by Init to find the connection point.
        /// </summary>
        UCOMIConnectionPointContainer m_ConnectionPointContainer;

        /// <summary>
        /// Active sinks in subscription order; this is null before the first add and again after
        /// the last remove.
        /// </summary>
        System.Collections.ArrayList m_aEventSinkHelpers;

        UCOMIConnectionPoint m_ConnectionPoint;
        /// <summary>
        /// Runs only when m_ConnectionPoint is null. It looks up the connection point for the event
        /// interface identified by the 16-byte IID and starts a fresh, empty sink list.
        /// </summary>
        void Init()
        {
            UCOMIConnectionPoint connectionPoint = null;
            System.Guid eventsIid = new System.Guid(new System.Byte[16]
                            {
                                146, 114, 51, 83, 137,
                                247, 206, 17, 134, 248, 0, 32,
                                175, 216, 198, 219
                            });
            // A failing lookup throws out of the add accessor; the finally block still releases
            // the lock.
            m_ConnectionPointContainer.FindConnectionPoint(ref eventsIid, out connectionPoint);
            m_ConnectionPoint = connectionPoint;
            m_aEventSinkHelpers = new System.Collections.ArrayList();
        }

        public event _IMXEvents_ResponseEventHandler Response
        {
            add
            {
                // Locking on the provider instance is shared by both events and Finalize, so the
                // list and the connection point always change together.
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IMXEvents_SinkHelper sinkHelper = new _IMXEvents_SinkHelper();
                    int cookie = 0;
                    // Advise comes before the list insert, so a sink whose Advise throws is never
                    // stored. An event arriving before the delegate is assigned finds it null and
                    // is skipped.
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ResponseDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    // A null list means nothing is subscribed, so removing is a no-op.
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    // The count is taken before removal. For example, with two sinks, removing one
                    // leaves count at 2 and keeps the connection point. With one sink, count is 1,
                    // so the point is released and both fields are nulled.
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IMXEvents_SinkHelper sinkHelper = (_IMXEvents_SinkHelper)
                                m_aEventSinkHelpers[index];
                            // Only the first sink whose delegate equals the value is removed. A
                            // handler added twice needs two removes, and an unmatched value
                            // changes nothing.
                            if (sinkHelper.m_ResponseDelegate != null &&
                                sinkHelper.m_ResponseDelegate.Equals(value))
                            {
                                // The loop breaks right after RemoveAt, so indices shifted by the
                                // removal are never read.
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(
                                        m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// This event mirrors Response and differs only in which sink delegate is set and compared.
        /// </summary>
        public event _IMXEvents_ErrorEventHandler Error
        {
            add
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_ConnectionPoint == null)
                    {
                        Init();
                    }
                    _IMXEvents_SinkHelper sinkHelper = new _IMXEvents_SinkHelper();
                    int cookie = 0;
                    m_ConnectionPoint.Advise(sinkHelper, out cookie);
                    sinkHelper.m_dwCookie = cookie;
                    sinkHelper.m_ErrorDelegate = value;
                    m_aEventSinkHelpers.Add(sinkHelper);
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
            remove
            {
                System.Threading.Monitor.Enter(this);
                try
                {
                    if (m_aEventSinkHelpers == null)
                    {
                        return;
                    }
                    int count = m_aEventSinkHelpers.Count;
                    int index = 0;
                    if (0 < count)
                    {
                        do
                        {
                            _IMXEvents_SinkHelper sinkHelper = (_IMXEvents_SinkHelper)
                                m_aEventSinkHelpers[index];
                            if (sinkHelper.m_ErrorDelegate != null && sinkHelper.m_ErrorDelegate.Equals(value))
                            {
                                m_aEventSinkHelpers.RemoveAt(index);
                                m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                                if (count <= 1)
                                {
                                    System.Runtime.InteropServices.Marshal.ReleaseComObject(
                                        m_ConnectionPoint);
                                    m_ConnectionPoint = null;
                                    m_aEventSinkHelpers = null;
                                }
                                break;
                            }
                            ++index;
                        }
                        while (index < count);
                    }
                }
                finally
                {
                    System.Threading.Monitor.Exit(this);
                }
            }
        }

        /// <summary>
        /// The cast throws if the object is not a connection point container. No COM call happens
        /// until the first add.
        /// </summary>
        public _IMXEvents_EventProvider(System.Object connectionPointContainer)
        {
            m_ConnectionPointContainer = (UCOMIConnectionPointContainer)connectionPointContainer;
        }

        /// <summary>
        /// Unadvises every remaining sink and then releases the connection point. Exceptions are
        /// caught and ignored, so this cleanup does not throw.
        /// </summary>
        void Finalize()
        {
            System.Threading.Monitor.Enter(this);
            try
            {
                if (m_ConnectionPoint != null)
                {
                    int count = m_aEventSinkHelpers.Count;
                    for (int index = 0; index < count; ++index)
                    {
                        _IMXEvents_SinkHelper sinkHelper = (_IMXEvents_SinkHelper)m_aEventSinkHelpers[index];
                        m_ConnectionPoint.Unadvise(sinkHelper.m_dwCookie);
                    }
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (System.Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }

        public void Dispose()
        {
            // Runs the same cleanup as the finalization path and then tells the GC not to finalize
            // this object again.
            Finalize();
            System.GC.SuppressFinalize(this);
        }
    }

    /// <summary>
    /// Each DispId ties a method to the matching member of the component's dispatch interface.
    /// </summary>
    [ComImport, Guid("53337291-F789-11CE-86F8-0020AFD8C6DB"), TypeLibType((short)(4160))]
    public interface IMX
    {
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(501)]
        void DoEvents();

        /// <summary>
        /// The address string is marshalled as a BSTR.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(502)]
        void Resolve([In, MarshalAs(UnmanagedType.BStr)] string EmailAddress);

        /// <summary>
        /// The argument is marshalled as a plain IUnknown pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        void OnStartPage([In, MarshalAs(UnmanagedType.IUnknown)] object piUnk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        void OnEndPage();
    }

    [ComImport, Guid("53337290-F789-11CE-86F8-0020AFD8C6DB"),
	 ClassInterface(ClassInterfaceType.None), ComSourceInterfaces("MXLib._IMXEvents\0\0"), TypeLibType((short)(6))]
    public partial class MXClass : IMX, MX, _IMXEvents_Event
    {
        /// <summary>
        /// These extern methods have no managed body; the runtime forwards each call to the
        /// underlying COM object using the same dispatch IDs as IMX.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(-552)]
        public virtual extern void AboutBox();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(501)]
        public virtual extern void DoEvents();

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(502)]
        public virtual extern void Resolve([In, MarshalAs(UnmanagedType.BStr)] string EmailAddress);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743843)]
        public virtual extern void OnStartPage(
            [In, MarshalAs(UnmanagedType.IUnknown)] object piUnk);

        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1610743844)]
        public virtual extern void OnEndPage();
    }
}
