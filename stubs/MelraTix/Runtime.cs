// Stands in for the MelraTix CNC runtime (MelraTix.exe): the TCP side. One listener on 127.0.0.1 at StartXmlPort
// (the gateway) and one per connected machine (its plug-in port; StartXmlPort 0 lets every listener take a free port).
// One request per connection: UTF-8 <CNC>..</CNC> read up to </CNC>, one answer, then the connection is closed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WebAccessCNC.Models;

namespace MelraTix
{
    public class Runtime : IDisposable
    {
        readonly List<TcpListener> listeners = new List<TcpListener>();
        readonly Dispatcher dispatcher;
        volatile bool stopped;

        public RuntimeSettings Settings { get; }
        public List<Machine> Machines { get; } = new List<Machine>();
        public int GatewayPort { get; private set; }

        public Runtime(RuntimeSettings settings)
        {
            Settings = settings;
            foreach (RuntimeSettings.MachineSetting setting in settings.Machines.Where(m => m.Connected))
                Machines.Add(new Machine(setting, Machines.Count));
            dispatcher = new Dispatcher(this);
        }

        public void Start()
        {
            GatewayPort = Listen(Settings.StartXmlPort, null);
            for (int i = 0; i < Machines.Count; i++)
                Machines[i].PlugInPort = Listen(Settings.StartXmlPort == 0 ? 0 : Settings.StartXmlPort + i + 1, Machines[i]);
        }

        int Listen(int port, Machine machine)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            // a restart (WebAccessCNC.DeviceSetting's Start Runtime) binds again while the last answers' connections are still in TIME_WAIT
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            listeners.Add(listener);
            Task.Run(() => AcceptLoop(listener, machine));
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        async Task AcceptLoop(TcpListener listener, Machine machine)
        {
            while (!stopped)
            {
                TcpClient client;
                try { client = await listener.AcceptTcpClientAsync(); }
                catch (Exception) { if (stopped) return; continue; }
                var ignored = Task.Run(() => Serve(client, machine));
            }
        }

        void Serve(TcpClient client, Machine machine)
        {
            using (client)
            {
                try
                {
                    client.ReceiveTimeout = 10000;
                    NetworkStream stream = client.GetStream();
                    var received = new MemoryStream();
                    var buffer = new byte[8192];
                    int count;
                    while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                    {
                        received.Write(buffer, 0, count);
                        if (Encoding.UTF8.GetString(received.ToArray()).Contains("</CNC>")) break;
                    }
                    byte[] reply = Encoding.UTF8.GetBytes(dispatcher.Handle(Encoding.UTF8.GetString(received.ToArray()), machine));
                    stream.Write(reply, 0, reply.Length);
                    client.Client.Shutdown(SocketShutdown.Send);
                }
                catch (IOException) { }
                catch (SocketException) { }
            }
        }

        // SKY_CONN_IP_PORT: the machines this runtime serves and their plug-in ports.
        public void SKYConnIpPort(SKYConnIpPortXmlOutput output)
        {
            foreach (Machine m in Machines)
                output.DeviceList.Add(new SKYConnIpPortXmlOutput.DeviceInfo
                {
                    MachineNo = m.Setting.No,
                    MachineName = m.Setting.Name,
                    IP = m.Setting.IP,
                    Port = m.Setting.Port,
                    Manufacturer = m.Setting.CncType,
                    PlugInPort = m.PlugInPort,
                });
        }

        // SKY_CONN_STATUS_SINGLE: 1 while the named machine is served, 0 for a machine that is configured but not connected.
        public void SKYConnStatusSingle(SKYConnStatusSingleXmlInput input, SKYConnStatusSingleXmlOutput output)
        {
            string name = input.Para.MachineName;
            if (!Settings.Machines.Any(m => m.Name == name)) throw new ApiException(ErrCodes.NotFound);
            output.Device.MachineName = name;
            output.Device.Status = Machines.Any(m => m.Setting.Name == name) ? 1 : 0;
        }

        public void Dispose()
        {
            stopped = true;
            foreach (TcpListener listener in listeners) listener.Stop();
        }
    }
}
