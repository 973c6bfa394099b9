// Stands in for the LNC Recon helper program: a NetMQ response socket on tcp://127.0.0.1:9527 that answers each
// BinaryFormatter-serialised request (GetFtpNcListInput) with its output (GetFtpNcListOutput). The NC files of a
// device are the *.nc files in the folder named after the device under the helper's root folder.
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using NetMQ;
using NetMQ.Sockets;
using WebAccessCNC.Models.Modules.LNC.API;
using WebAccessSDK.Extension;

namespace LNCRecon
{
    public class ReconServer : IDisposable
    {
        public const string Endpoint = "tcp://127.0.0.1:9527";

        private readonly string root;
        private ResponseSocket socket;
        private NetMQPoller poller;

        public ReconServer(string root)
        {
            this.root = root;
        }

        public void Start()
        {
            socket = new ResponseSocket();
            socket.Options.Linger = TimeSpan.Zero;
            socket.Bind(Endpoint);
            socket.ReceiveReady += (sender, e) => e.Socket.SendFrame(Answer(e.Socket.ReceiveFrameBytes()));
            poller = new NetMQPoller { socket };
            poller.RunAsync();
        }

        private byte[] Answer(byte[] request)
        {
            BaseOutput output;
            try
            {
                BaseInput input;
                using (var stream = new MemoryStream(request))
                    input = (BaseInput)new BinaryFormatter().Deserialize(stream);
                output = input.API == "GET_FTP_NC_LIST" ? GetFtpNcList(input) : new BaseOutput { ErrorCode = APIErrorCode.Error };
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("LNCRecon: " + e.Message);
                output = new BaseOutput { ErrorCode = APIErrorCode.Error };
            }
            return new BinarySerializer().ObjectToByteArray(output);
        }

        private GetFtpNcListOutput GetFtpNcList(BaseInput input)
        {
            var output = new GetFtpNcListOutput();
            string name = input.DeviceName ?? string.Empty;
            string folder = Path.Combine(root, name);
            if (name.Length == 0 || Path.GetFileName(name) != name || !Directory.Exists(folder))
            {
                output.ErrorCode = APIErrorCode.Error;
                return output;
            }
            output.NcInfoList = new DirectoryInfo(folder).GetFiles()
                .Where(f => string.Equals(f.Extension, ".nc", StringComparison.OrdinalIgnoreCase))
                .OrderBy(f => f.Name, StringComparer.Ordinal)
                .Select(f => new LNCFtpNcInfo { FileName = f.Name, Size = (uint)f.Length })
                .ToList();
            return output;
        }

        public void Dispose()
        {
            if (poller != null) poller.Dispose();
            if (socket != null) socket.Dispose();
            poller = null;
            socket = null;
        }
    }
}
