// Stands in for the COM connection-point container of the CNC kernel's automation server (the CNC8070_* coclasses):
// the event providers of Interop.Api8070 find a connection point by the report interface's IID and advise their sink
// helpers on it. The connection points are the DNC stand-in's (stubs/DncServer).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using DncServer;

namespace Kernel8070
{
    public partial class KernelServer : IConnectionPointContainer
    {
        readonly Dictionary<Guid, DncConnectionPoint> points = new Dictionary<Guid, DncConnectionPoint>();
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
            points.Add(sourceInterface.GUID, new DncConnectionPoint(this, sourceInterface));
        }

        /// <summary>Calls the report method of interface T on every sink advised on its connection point.</summary>
        void Fire<T>(string method, params object[] args)
        {
            points[typeof(T).GUID].Fire(method, args);
        }

        public void FindConnectionPoint(ref Guid riid, out IConnectionPoint ppCP)
        {
            if (!points.TryGetValue(riid, out DncConnectionPoint point))
                throw new COMException("no connection point for " + riid, DncConnectionPoint.CONNECT_E_NOCONNECTION);
            ppCP = point;
        }

        public void EnumConnectionPoints(out IEnumConnectionPoints ppEnum)
        {
            throw new NotSupportedException();
        }
    }
}
