/*
 * Exposes the component's COM classes and its outgoing events to .NET code. The coclass interfaces
 * let code write `new HttpXCom()` and get the matching *Class wrapper. _IHttpXComEvents_Event
 * lists the eight events, and its ComEventInterface attribute routes subscriptions to
 * _IHttpXComEvents_EventProvider. The provider's part here implements each event explicitly by
 * forwarding add and remove to its add_X and remove_X methods. Those methods keep a list of
 * advised sinks and a connection point, shared with the provider's other part. Finalize tears that
 * state down by unadvising every listed sink and releasing the connection point.
 */
namespace DrabeLor
{
    using System;
    using System.Runtime.InteropServices;

    /// <summary>
    /// HttpXCom: coclass interface of HttpXComClass
    /// </summary>
    [Guid("3416C121-FC2D-11D2-9C42-00C0DFC2E32C")]
    [CoClass(typeof(HttpXComClass))]
    [ComImport()]
    public interface HttpXCom : IHttpXCom, _IHttpXComEvents_Event
    {
    }

    /// <summary>
    /// HttpXHeaders: coclass interface of HttpXHeadersClass
    /// </summary>
    [Guid("596BE201-3818-11D4-B45D-00C0DFC2E32C")]
    [CoClass(typeof(HttpXHeadersClass))]
    [ComImport()]
    public interface HttpXHeaders : IHttpXHeaders
    {
    }

    /// <summary>
    /// HttpXRequest: coclass interface of HttpXRequestClass
    /// </summary>
    [Guid("9F27B9C4-3810-11D4-B45D-00C0DFC2E32C")]
    [CoClass(typeof(HttpXRequestClass))]
    [ComImport()]
    public interface HttpXRequest : IHttpXRequest
    {
    }

    /// <summary>
    /// The response object handed out by the events; no member of it is called here.
    /// </summary>
    public interface HttpXResponse
    {
    }

    /// <summary>
    /// The header object handed out by IHttpXHeaders.get_Item; no member of it is called here.
    /// </summary>
    public interface HttpXHeader
    {
    }

    /// <summary>
    /// _IHttpXComEvents_Event: the events of _IHttpXComEvents, routed to _IHttpXComEvents_EventProvider
    /// </summary>
    [ComEventInterface(typeof(_IHttpXComEvents), typeof(_IHttpXComEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IHttpXComEvents_Event
    {
        /// <summary>
        /// Each event has its own delegate type whose parameters mirror the same-named method of
        /// _IHttpXComEvents, so a sink can hand its arguments on unchanged. Subscribing through a
        /// HttpXCom reference reaches the provider named in the attribute above.
        /// </summary>
        event _IHttpXComEvents_CertificateInfoEventHandler CertificateInfo;
        event _IHttpXComEvents_ProgressEventHandler Progress;
        event _IHttpXComEvents_HeadersDoneEventHandler HeadersDone;
        event _IHttpXComEvents_DisconnectedEventHandler Disconnected;
        event _IHttpXComEvents_ConnectedEventHandler Connected;
        event _IHttpXComEvents_DebugEventHandler Debug;
        event _IHttpXComEvents_DoneEventHandler Done;
        event _IHttpXComEvents_StateChangedEventHandler StateChanged;
    }

    internal sealed partial class _IHttpXComEvents_EventProvider
    {
        /// <summary>
        /// These explicit implementations make add_X and remove_X the only entry points. Each += on
        /// the interface becomes one add_CertificateInfo call, which advises a new sink. Adding the
        /// same handler twice therefore makes two sinks and needs two -= to undo.
        /// </summary>
        event _IHttpXComEvents_CertificateInfoEventHandler _IHttpXComEvents_Event.CertificateInfo
        {
            add { add_CertificateInfo(value); }
            remove { remove_CertificateInfo(value); }
        }
        event _IHttpXComEvents_ProgressEventHandler _IHttpXComEvents_Event.Progress
        {
            add { add_Progress(value); }
            remove { remove_Progress(value); }
        }
        event _IHttpXComEvents_HeadersDoneEventHandler _IHttpXComEvents_Event.HeadersDone
        {
            add { add_HeadersDone(value); }
            remove { remove_HeadersDone(value); }
        }
        event _IHttpXComEvents_DisconnectedEventHandler _IHttpXComEvents_Event.Disconnected
        {
            add { add_Disconnected(value); }
            remove { remove_Disconnected(value); }
        }
        event _IHttpXComEvents_ConnectedEventHandler _IHttpXComEvents_Event.Connected
        {
            add { add_Connected(value); }
            remove { remove_Connected(value); }
        }
        event _IHttpXComEvents_DebugEventHandler _IHttpXComEvents_Event.Debug
        {
            add { add_Debug(value); }
            remove { remove_Debug(value); }
        }
        event _IHttpXComEvents_DoneEventHandler _IHttpXComEvents_Event.Done
        {
            add { add_Done(value); }
            remove { remove_Done(value); }
        }
        event _IHttpXComEvents_StateChangedEventHandler _IHttpXComEvents_Event.StateChanged
        {
            add { add_StateChanged(value); }
            remove { remove_StateChanged(value); }
        }
        // Unadvises every sink still listed and releases the connection point; a failure is
        // ignored, as the provider is going away.
        private void Finalize()
        {
            // Takes the same lock on the provider as every add_ and remove_ method, so no
            // subscription change runs while sinks are being unadvised.
            System.Threading.Monitor.Enter(this);
            try
            {
                // m_ConnectionPoint is null before the first subscription and after the last
                // removal, when the list is null too. This test therefore also keeps the loop away
                // from a null list.
                if (m_ConnectionPoint != null)
                {
                    int nCount = m_aEventSinkHelpers.Count;
                    for (int nIndex = 0; nIndex < nCount; nIndex++)
                    {
                        _IHttpXComEvents_SinkHelper pSinkHelper = (_IHttpXComEvents_SinkHelper)m_aEventSinkHelpers[nIndex];
                        // Each cookie came from the Advise call that registered that sink.
                        // Unadvising with it stops the component calling into the sink.
                        m_ConnectionPoint.Unadvise(pSinkHelper.m_dwCookie);
                    }
                    // Drops the runtime's reference to the connection point once the sinks are
                    // unadvised. An exception anywhere in this block is swallowed by the empty
                    // catch, and the lock is still released.
                    System.Runtime.InteropServices.Marshal.ReleaseComObject(m_ConnectionPoint);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                System.Threading.Monitor.Exit(this);
            }
        }
    }
}
