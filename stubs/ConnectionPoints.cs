// Stand-in for the COM connection point machinery of the components, which can't be had on this
// machine (there is no COM): a container that serves both kinds of connection point interfaces
// (UCOMI* and ComTypes), keeps each advised sink under its cookie, and creates the project's own
// event provider for the component's events, as the runtime does on Windows.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using ComTypes = System.Runtime.InteropServices.ComTypes;

namespace Stubs
{
    public abstract class ConnectionPointContainer : UCOMIConnectionPointContainer, ComTypes.IConnectionPointContainer
    {
        private readonly Type eventsInterface;
        private readonly Type eventInterface;
        private readonly ConnectionPoint point;
        private object provider;

        /// <param name="eventsInterface">the events interface the component fires through</param>
        /// <param name="eventInterface">its managed event interface, whose ComEventInterface names the provider</param>
        protected ConnectionPointContainer(Type eventsInterface, Type eventInterface)
        {
            this.eventsInterface = eventsInterface;
            this.point = new ConnectionPoint(this, eventsInterface.GUID);
            this.eventInterface = eventInterface;
        }

        /// <summary>The project's provider for the events, created once with this as its container.</summary>
        protected object Events
        {
            get
            {
                lock (this)
                {
                    if (provider == null)
                    {
                        var attribute = eventInterface.GetCustomAttribute<ComEventInterfaceAttribute>();
                        provider = Activator.CreateInstance(attribute.EventProvider,
                            BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { this }, null);
                    }
                    return provider;
                }
            }
        }

        /// <summary>The advised sinks, as the events interface.</summary>
        protected IEnumerable<T> Sinks<T>() => point.Sinks.Cast<T>();

        private ConnectionPoint Find(Guid riid)
        {
            if (riid != eventsInterface.GUID)
            {
                throw new COMException("No connection point for " + riid, unchecked((int)0x80040200));
            }
            return point;
        }

        void UCOMIConnectionPointContainer.FindConnectionPoint(ref Guid riid, out UCOMIConnectionPoint ppCP) => ppCP = Find(riid);

        void ComTypes.IConnectionPointContainer.FindConnectionPoint(ref Guid riid, out ComTypes.IConnectionPoint ppCP) => ppCP = Find(riid);

        void UCOMIConnectionPointContainer.EnumConnectionPoints(out UCOMIEnumConnectionPoints ppEnum) => throw new NotSupportedException();

        void ComTypes.IConnectionPointContainer.EnumConnectionPoints(out ComTypes.IEnumConnectionPoints ppEnum) => throw new NotSupportedException();
    }

    internal sealed class ConnectionPoint : UCOMIConnectionPoint, ComTypes.IConnectionPoint
    {
        private readonly ConnectionPointContainer container;
        private readonly Guid iid;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int lastCookie;

        internal ConnectionPoint(ConnectionPointContainer container, Guid iid)
        {
            this.container = container;
            this.iid = iid;
        }

        /// <summary>A copy, so that a sink may be unadvised while the others are being called.</summary>
        internal object[] Sinks
        {
            get { lock (sinks) return sinks.Values.ToArray(); }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            lock (sinks)
            {
                pdwCookie = ++lastCookie;
                sinks.Add(pdwCookie, pUnkSink);
            }
        }

        public void Unadvise(int dwCookie)
        {
            lock (sinks)
            {
                if (!sinks.Remove(dwCookie))
                {
                    throw new COMException("Not advised: " + dwCookie, unchecked((int)0x80040200));
                }
            }
        }

        public void GetConnectionInterface(out Guid pIID) => pIID = iid;

        void UCOMIConnectionPoint.GetConnectionPointContainer(out UCOMIConnectionPointContainer ppCPC) => ppCPC = container;

        void ComTypes.IConnectionPoint.GetConnectionPointContainer(out ComTypes.IConnectionPointContainer ppCPC) => ppCPC = container;

        void UCOMIConnectionPoint.EnumConnections(out UCOMIEnumConnections ppEnum) => throw new NotSupportedException();

        void ComTypes.IConnectionPoint.EnumConnections(out ComTypes.IEnumConnections ppEnum) => throw new NotSupportedException();
    }
}
