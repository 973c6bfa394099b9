// Stands in for the cloud relay server that CloudLib.CloudAPI connects to (127.0.0.1:7051 here).
// Usage: mono CloudRelay.exe [settings file, default CloudRelay.txt beside the program]; Ctrl+C stops it.
using System;
using System.IO;
using System.Threading;

namespace CloudRelay
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string settings = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CloudRelay.txt");
            var quit = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; quit.Set(); };
            using (var relay = new Relay(settings))
            {
                relay.Start();
                Console.WriteLine("CloudRelay listening on 127.0.0.1:" + Relay.Port + " (settings " + settings + ")");
                quit.WaitOne();
            }
            return 0;
        }
    }
}
