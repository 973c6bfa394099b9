// Helper process that EvdaNexCNC starts as "EvdaNexServer.exe <port>" when OCAPI.dll lacks the
// multi-link export: it serves one JaldaTo under tcp://localhost:<port>/JaldaTo until it is killed.
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Threading;

namespace EvdaNex
{
    static class EvdaNexServer
    {
        static void Main(string[] args)
        {
            IDictionary props = new Hashtable { { "port", int.Parse(args[0]) }, { "bindTo", "127.0.0.1" } };
            ChannelServices.RegisterChannel(new TcpChannel(props, null, null), false);
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(JaldaTo), "JaldaTo", WellKnownObjectMode.Singleton);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
