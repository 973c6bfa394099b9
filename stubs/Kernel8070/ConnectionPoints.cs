// Stands in for the COM connection-point plumbing of the CNC kernel's automation server (the CNC8070_* coclasses):
// the event providers of Interop.Api8070 find a connection point by the report interface's IID and advise their sink helpers on it.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace Kernel8070
{
    public partial class KernelServer : IConnectionPointContainer
    {
        const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        readonly Dictionary<Guid, ConnectionPoint> points = new Dictionary<Guid, ConnectionPoint>();
        readonly Dictionary<Type, object> providers = new Dictionary<Type, object>();

        /// <summary>What the runtime does on Windows when a caller subscribes to a coclass event: the provider named by
        /// the _Event interface's ComEventInterface attribute, created once with this server as its connection-point container.</summary>
        public T Events<T>() where T : class
        {
            lock (providers)
            {
                if (!providers.TryGetValue(typeof(T), out object provider))
                {
                    var attribute = (ComEventInterfaceAttribute)Attribute.GetCustomAttribute(typeof(T), typeof(ComEventInterfaceAttribute));
                    if (attribute == null)
                        throw new ArgumentException(typeof(T).Name + " is no COM event interface");
                    provider = Activator.CreateInstance(attribute.EventProvider, this);
                    providers.Add(typeof(T), provider);
                }
                return (T)provider;
            }
        }

        void Source(Type sourceInterface)
        {
            points.Add(sourceInterface.GUID, new ConnectionPoint(this, sourceInterface));
        }

        /// <summary>Calls every sink advised on the connection point of the report interface T.</summary>
        protected void Fire<T>(Action<T> report)
        {
            foreach (T sink in points[typeof(T).GUID].Sinks())
                report(sink);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out ConnectionPoint point))
                throw new COMException("no connection point for " + riid, CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }

        sealed class ConnectionPoint : IConnectionPoint
        {
            readonly KernelServer server;
            readonly Type source;
            readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
            int lastCookie;

            public ConnectionPoint(KernelServer server, Type source)
            {
                this.server = server;
                this.source = source;
            }

            public List<object> Sinks()
            {
                lock (sinks)
                    return new List<object>(sinks.Values);
            }

            public void Advise(object pUnkSink, out int pdwCookie)
            {
                if (!source.IsInstanceOfType(pUnkSink))
                    throw new COMException("sink does not implement " + source.Name, CONNECT_E_CANNOTCONNECT);
                lock (sinks)
                {
                    pdwCookie = ++lastCookie;
                    sinks.Add(pdwCookie, pUnkSink);
                }
            }

            public void Unadvise(int dwCookie)
            {
                lock (sinks)
                    if (!sinks.Remove(dwCookie))
                        throw new COMException("no connection " + dwCookie, CONNECT_E_NOCONNECTION);
            }

            public void GetConnectionInterface(out Guid pIID)
            {
                pIID = source.GUID;
            }

            public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
            {
                ppCPC = server;
            }

            public void EnumConnections(out IEnumConnections ppEnum)
            {
                throw new NotSupportedException();
            }
        }
    }
}
