// Stands in for the cloud relay server that CloudLib.CloudAPI connects to: it checks the AppInfo of a device
// against its settings file, then answers one BinaryFormatter Package per request for the machines behind
// the device's MelraTix box. Listens on 127.0.0.1 only.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using CloudLib;
using InterfaceLib;

namespace CloudRelay
{
    public class Relay : IDisposable
    {
        public const int Port = 7051;

        // AppInfo.ErrCode of a refused device
        public const short UnknownDevice = 1, WrongAppKey = 3, WrongBox = 5;
        // Package.Ret of a call on a MachineNo the box doesn't have, and of a FunctionName the relay doesn't serve
        public const short UnknownMachine = -16, UnknownFunction = -2;

        readonly Dictionary<string, string[]> devices = new Dictionary<string, string[]>(); // DevId -> AppKey, UsbId
        readonly Dictionary<string, List<Machine>> boxes = new Dictionary<string, List<Machine>>();
        readonly object gate = new object();
        readonly List<TcpClient> clients = new List<TcpClient>();
        TcpListener listener;

        public Relay(string settingsFile)
        {
            string ncRoot = Path.GetDirectoryName(Path.GetFullPath(settingsFile));
            var machines = new List<string[]>();
            foreach (var line in File.ReadAllLines(settingsFile))
            {
                var f = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (f.Length == 0 || f[0].StartsWith("#")) continue;
                if (f[0] == "device" && f.Length >= 4) devices[f[1]] = new[] { f[2], f[3] };
                else if (f[0] == "machine" && f.Length >= 4) machines.Add(f);
                else if (f[0] == "ncfolder" && f.Length >= 2) ncRoot = Path.Combine(ncRoot, f[1]);
            }
            foreach (var f in machines)
            {
                if (!boxes.ContainsKey(f[1])) boxes[f[1]] = new List<Machine>();
                boxes[f[1]].Add(new Machine(f[1], int.Parse(f[2]), f[3], Path.Combine(ncRoot, f[1], f[2])));
            }
        }

        public void Start()
        {
            listener = new TcpListener(IPAddress.Loopback, Port);
            listener.Server.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (listener != null) listener.Stop();
            lock (clients)
            {
                foreach (var c in clients) c.Close();
                clients.Clear();
            }
        }

        public void Dispose() { Stop(); }

        void Accept()
        {
            try
            {
                while (true)
                {
                    var c = listener.AcceptTcpClient();
                    lock (clients) clients.Add(c);
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException) { }
            catch (ObjectDisposedException) { }
        }

        void Serve(TcpClient c)
        {
            var bf = new BinaryFormatter();
            try
            {
                var s = c.GetStream();
                var info = (AppInfo)bf.Deserialize(s);
                List<Machine> box = Check(info);
                Write(s, bf, info);
                while (info.IsAllowConnect)
                {
                    var q = (Package)bf.Deserialize(s);
                    Package a;
                    lock (gate) a = Answer(box, q);
                    Write(s, bf, a);
                }
            }
            catch (Exception) { }
            lock (clients) clients.Remove(c);
            c.Close();
        }

        static void Write(Stream s, BinaryFormatter bf, object o)
        {
            var ms = new MemoryStream();
            bf.Serialize(ms, o);
            s.Write(ms.ToArray(), 0, (int)ms.Length); // one write per answer: the client reads one whole BinaryFormatter message
            s.Flush();
        }

        List<Machine> Check(AppInfo info)
        {
            string[] dev;
            info.ErrCode = !devices.TryGetValue(info.DevId ?? "", out dev) ? UnknownDevice
                : dev[0] != info.AppKey ? WrongAppKey
                : dev[1] != info.ConnectMelraTixUsbId || !boxes.ContainsKey(dev[1]) ? WrongBox : (short)0;
            info.IsAllowConnect = info.ErrCode == 0;
            return info.IsAllowConnect ? boxes[dev[1]] : null;
        }

        Package Answer(List<Machine> box, Package q)
        {
            var a = new Package { CallFunctionName = q.CallFunctionName, MachineNo = q.MachineNo };
            switch (q.CallFunctionName)
            {
                case Package.FunctionName.SKY_conn_count:
                    return Machine.Ok(a, new StructMsg.total_count { Count = (short)box.Count });
                case Package.FunctionName.SKY_Version:
                    return Machine.Ok(a, new StructMsg.SkyVersion { Version = 1.0f, SerialNumber = long.Parse("0" + new string(box[0].Box.Where(char.IsDigit).ToArray())), LicenseCount = (short)box.Count });
                case Package.FunctionName.SKY_conn_status:
                    return Machine.Ok(a, new StructMsg.SkyConn_status { MachineNo = box.Select(m => m.No).ToArray(), Status = box.Select(m => (short)1).ToArray() });
                case Package.FunctionName.SKY_conn_ip_port:
                    return Machine.Ok(a, new StructMsg.SkyConn_ip_port
                    {
                        MachineNo = box.Select(m => m.No).ToArray(), MachineName = box.Select(m => m.Name).ToArray(),
                        IP = box.Select(m => "").ToArray(), Port = box.Select(m => (short)0).ToArray(),
                        Manufacturer = box.Select(m => Machine.CncType).ToArray(), PlugInPort = box.Select(m => 0).ToArray()
                    });
                case Package.FunctionName.SKY_nc_filename:
                    return Machine.Ok(a, new StructMsg.SkyNc_filename { MachineNo = box.Select(m => m.No).ToArray(), MainProg = box.Select(m => m.MainProg).ToArray(), SubProg = box.Select(m => m.CurProg).ToArray() });
                case Package.FunctionName.GET_utilization_all_today:
                    var today = DateTime.Today;
                    var u = box.Select(m => m.Utilization(new StructMsg.Utilization { MachineName = m.Name, StDate = today, EndDate = today.AddDays(1) })).ToArray();
                    return Machine.Ok(a, new StructMsg.Utilization_Today
                    {
                        MachineName = u.Select(x => x.MachineName).ToArray(), PartTotal = u.Select(x => x.PartTotal).ToArray(),
                        CycleTotal = u.Select(x => x.CycleTotal).ToArray(), BusyTotal = u.Select(x => x.BusyTotal).ToArray(),
                        IdleTotal = u.Select(x => x.IdleTotal).ToArray(), AlarmTotal = u.Select(x => x.AlarmTotal).ToArray(),
                        OffTotal = u.Select(x => x.OffTotal).ToArray()
                    });
            }
            var machine = box.FirstOrDefault(m => m.No == q.MachineNo);
            if (machine == null)
                return Machine.Fail(a, UnknownMachine, "machine " + q.MachineNo + " is not behind this MelraTix box");
            return machine.Answer(q, a);
        }
    }
}
