/*
 * Bridges COM connection-point events to .NET delegates for Progress. The provider fetches the
 * connection point on the first subscription. It then gives each added handler its own sink
 * helper, advises that sink and keeps its cookie. Removing a handler unadvises the first sink
 * holding an equal delegate. After the last sink is removed, the connection point is released and
 * both fields are reset, so a later add starts over through Init.
 */
namespace MIMELib
{
    using System;
    using System.Collections;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None)]
    public sealed class _IMIMEEvents_SinkHelper : _IMIMEEvents
    {
        public _IMIMEEvents_ProgressEventHandler m_ProgressDelegate;
        public int m_dwCookie;

        internal _IMIMEEvents_SinkHelper()
        {
            this.m_dwCookie = 0;
            this.m_ProgressDelegate = null;
        }

        /// <summary>
        /// The COM source calls this method. progress is passed by reference, so a value the
        /// handler writes goes back to the caller.
        /// </summary>
        public void Progress(ref short progress)
        {
            if (this.m_ProgressDelegate != null)
            {
                this.m_ProgressDelegate(ref progress);
            }
        }
    }

    internal sealed partial class _IMIMEEvents_EventProvider : _IMIMEEvents_Event, IDisposable
    {
        private UCOMIConnectionPointContainer m_ConnectionPointContainer;
        private ArrayList m_aEventSinkHelpers;
        private UCOMIConnectionPoint m_ConnectionPoint;

        public _IMIMEEvents_EventProvider(object container)
        {
            this.m_ConnectionPointContainer = (UCOMIConnectionPointContainer) container;
        }

        public void add_Progress(_IMIMEEvents_ProgressEventHandler ProgressEvent)
        {
            // Locking the provider serializes adds and removes, so the sink list and the
            // connection point stay consistent with each other.
            lock (this)
            {
                if (this.m_ConnectionPoint == null)
                {
                    this.Init();
                }
                _IMIMEEvents_SinkHelper item = new _IMIMEEvents_SinkHelper();
                int pdwCookie = 0;
                // Advise must succeed before the delegate is stored and the sink is listed. If it
                // throws, nothing is recorded.
                this.m_ConnectionPoint.Advise(item, out pdwCookie);
                item.m_dwCookie = pdwCookie;
                item.m_ProgressDelegate = ProgressEvent;
                this.m_aEventSinkHelpers.Add(item);
            }
        }

        private void Init()
        {
            UCOMIConnectionPoint point;
            Guid riid = new Guid(new byte[] { 130, 0x72, 0x33, 0x53, 0x89, 0xf7, 0xce, 0x11, 0x86, 0xf8, 0, 0x20, 0xaf, 0xd8, 0xc6, 0xdb });
            // FindConnectionPoint looks up the container's connection point for the interface id
            // built on the line above.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref riid, out point);
            this.m_ConnectionPoint = point;
            this.m_aEventSinkHelpers = new ArrayList();
        }

        public void remove_Progress(_IMIMEEvents_ProgressEventHandler ProgressEvent)
        {
            lock (this)
            {
                if (this.m_aEventSinkHelpers == null)
                {
                    return;
                }
                int count = this.m_aEventSinkHelpers.Count;
                int index = 0;
                if (0 < count)
                {
                    do
                    {
                        _IMIMEEvents_SinkHelper helper = (_IMIMEEvents_SinkHelper) this.m_aEventSinkHelpers[index];
                        // Only the first sink with an equal delegate is removed, so a handler
                        // added twice needs two removes. With two sinks, count is 2 and the
                        // connection point stays open.
                        if ((helper.m_ProgressDelegate != null) && helper.m_ProgressDelegate.Equals(ProgressEvent))
                        {
                            this.m_aEventSinkHelpers.RemoveAt(index);
                            this.m_ConnectionPoint.Unadvise(helper.m_dwCookie);
                            // count was taken before RemoveAt, so a value of 1 means the list is
                            // now empty.
                            if (count <= 1)
                            {
                                Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                this.m_ConnectionPoint = null;
                                this.m_aEventSinkHelpers = null;
                            }
                            break;
                        }
                        index++;
                    }
                    while (index < count);
                }
            }
        }

        public void Dispose()
        {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
