// Stands in for one connection point of the DNC automation server (the controller software that
// Interop.AlroNix talks to over COM): it keeps the advised sinks of one source interface and calls
// that interface's methods on them when the simulated machine fires an event.
// stubs/Kernel8070 uses it for the connection points of the CNC kernel server (Interop.Api8070).
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DncServer
{
    public sealed class DncConnectionPoint : IConnectionPoint
    {
        public const int CONNECT_E_NOCONNECTION = unchecked((int)0x80040200);
        internal const int CONNECT_E_CANNOTCONNECT = unchecked((int)0x80040202);

        private readonly IConnectionPointContainer container;
        private readonly SortedDictionary<int, object> sinks = new SortedDictionary<int, object>();
        private int lastCookie;

        public DncConnectionPoint(IConnectionPointContainer container, Type sourceInterface)
        {
            this.container = container;
            SourceInterface = sourceInterface;
        }

        public Type SourceInterface { get; }

        public int SinkCount
        {
            get { lock (sinks) return sinks.Count; }
        }

        public void Advise(object pUnkSink, out int pdwCookie)
        {
            if (!SourceInterface.IsInstanceOfType(pUnkSink))
                throw new COMException("The sink does not implement " + SourceInterface.Name + ".", CONNECT_E_CANNOTCONNECT);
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
                    throw new COMException("No sink is advised with cookie " + dwCookie + ".", CONNECT_E_NOCONNECTION);
            }
        }

        public void GetConnectionInterface(out Guid pIID)
        {
            pIID = SourceInterface.GUID;
        }

        public void GetConnectionPointContainer(out IConnectionPointContainer ppCPC)
        {
            ppCPC = container;
        }

        public void EnumConnections(out IEnumConnections ppEnum)
        {
            throw new NotSupportedException();
        }

        // Calls the source interface's method on every sink advised at the time of the call, in
        // the order they were advised. Returns false if the interface has no such method.
        public bool Fire(string method, object[] args)
        {
            var m = SourceInterface.GetMethod(method);
            if (m == null || m.GetParameters().Length != args.Length)
                return false;
            object[] current;
            lock (sinks)
            {
                current = new object[sinks.Count];
                sinks.Values.CopyTo(current, 0);
            }
            foreach (var sink in current)
                m.Invoke(sink, args);
            return true;
        }
    }
}
