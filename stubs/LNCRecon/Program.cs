// Stands in for the LNC Recon helper program: `LNCRecon.exe [root]` serves the device folders under root (default:
// the current folder) on tcp://127.0.0.1:9527 until Ctrl+C.
using System;
using System.IO;
using System.Threading;

namespace LNCRecon
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            string root = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
            var stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            using (var server = new ReconServer(root))
            {
                server.Start();
                Console.WriteLine("LNC Recon stand-in on " + ReconServer.Endpoint + ", device folders under " + root);
                stop.WaitOne();
            }
        }
    }
}
