/*
 * Wraps the scif native controller library and a local NetMQ request socket for LNC controllers.
 * Initial tears down any previous library session and re-creates it with fixed memory sizes and a
 * device cap, and Free releases it. The search methods build LNCReconDevice objects, trying to
 * connect to each one and read its info. SearchDevicesFromLAN keeps every detected controller,
 * while SearchDevices keeps only connected ones. GetFtpNcList sends a serialized request to a
 * server on the local machine and accepts a reply only for the types allowed by ReconReplyBinder.
 */
using NetMQ;
using NetMQ.Sockets;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using System.Threading.Tasks;
using WebAccessCNC.Models;
using WebAccessCNC.Models.Modules.LNC.API;
using static WebAccessCNC.Models.scif_dll;
using WebAccessSDK;
using WebAccessSDK.Extension;

namespace WebAccessCNC.Services.Repository
{
    public class LNCRepository
    {
        private const uint SearchTimeOut = 5000;
        /// <summary>
        /// Passed to the library as TalkInfoNum in Initial.
        /// </summary>
        private const uint MaxDeviceCount = 20;
        private List<LNCReconDevice> DeviceList;
        /// <summary>
        /// Reply server that GetFtpNcList talks to on the same machine.
        /// </summary>
        private const string ServerEndpoint = "tcp://localhost:9527";


        public LNCRepository()
        {
            DeviceList = new List<LNCReconDevice>();
        }

        /// <summary>
        /// 初始化LNC設備連線狀態。
        /// </summary>
        /// <returns></returns>
        public bool Initial()
        {
            // Destroying first means calling Initial again re-creates the session instead of
            // initializing over an existing one.
            scif_dll.scif_Destroy();

            /* Allocate Memory  */
            scif_dll.DLL_USE_SETTING Setting = new scif_dll.DLL_USE_SETTING();
            Setting.SoftwareType = 2;	// Windows用的都是 2
            Setting.TalkInfoNum = MaxDeviceCount;
            Setting.MemSizeI = 1024 * 4;	// X 給外部設備輸入使用
            Setting.MemSizeO = 1024 * 4;	// Y 外部設備輸出使用
            Setting.MemSizeC = 1024 * 4;	// C 內部輸入輸出暫存器
            Setting.MemSizeS = 1024 * 4;	// S I/O暫存器
            Setting.MemSizeA = 1024 * 4;	// A  警報訊息處理器
            Setting.MemSizeTT = 256; 	// TT 時間計時器 設為使用值，一般為預設值256，超過256需設定View.SetDefTableSize使用。
            Setting.MemSizeCT = 256; 	// CT 計數訊息器 設為使用值，一般為預設值256，超過256需設定View.SetDefTableSize使用。
            // 1024 * 1024 * 6 = 6,291,456; the F size below is 10,485,760.
            Setting.MemSizeR = 1024 * 1024 * 6;
            Setting.MemSizeTS = 256;
            Setting.MemSizeTV = 256;
            Setting.MemSizeCS = 256;
            Setting.MemSizeCV = 256;
            Setting.MemSizeF = 1024 * 1024 * 10;
            // The result is checked only after the fixed 200 ms wait, and the method returns true
            // only when it equals SCIF_SUCCESS.
            int iRet = scif_dll.scif_Init(ref Setting, 1111, MyApi.SECURITYCODE);

            // 用 Timeout 設定阻塞時間等待設備連線完畢，建議為 200ms，避免 Thread 停止。
            System.Threading.Thread.Sleep(200);

            if (iRet == View.SCIF_SUCCESS) return true;
            else return false;
        }

        public void Free()
        {
            scif_dll.scif_Destroy();
        }

        /// <summary>
        /// 搜索LAN/局域網LD600A設備
        /// </summary>
        public List<LNCReconDevice> SearchDevicesFromLAN()
        {
            List<LNCReconDevice> list = new List<LNCReconDevice>();
            scif_dll.LOCAL_CONTROLLER_INFO ControllerInfo = new scif_dll.LOCAL_CONTROLLER_INFO();
            int iRet = 0;
            UInt16 Index = 0;

            // Detection returns a count, and each controller is then read by its position, from 0
            // to count - 1.
            int DetecedCount = scif_dll.scif_LocalDetectControllers();

            for (Index = 0; Index < DetecedCount; Index++)
            {
                iRet = scif_dll.scif_LocalReadController(Index, ref ControllerInfo);
                // IP and name arrive as fixed-size byte buffers; they are decoded with the system
                // default code page, and NUL padding is trimmed.
                string ip = Encoding.Default.GetString(ControllerInfo.IP).Trim('\0');
                string name = Encoding.Default.GetString(ControllerInfo.Name).Trim('\0');
                // The ushort is cast to sbyte, so any position above 127 wraps to a negative
                // value; for example, 128 becomes -128.
                sbyte index = (sbyte)Index;

                LNCReconDevice reconDevice = new LNCReconDevice(index, ip, name);
                // The device is added even if Connect fails, unlike in SearchDevices, so callers
                // must check IsConnected.
                if (reconDevice.Connect()) reconDevice.GetDeviceInfo();

                list.Add(reconDevice);
            }

            return list;
        }

        /// <summary>
        /// 在非同步方式搜索指定IP位置的設備。
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public Task<LNCReconDevice> SearchSingleDeviceAsync(string ip, sbyte index = 0)
        {
            // Runs the blocking search on a thread-pool thread.
            return Task.Run(() => SearchSingleDevice(ip, index));
        }

        /// <summary>
        /// 搜索指定IP位置的設備。
        /// </summary>
        /// <param name="ip"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        public LNCReconDevice SearchSingleDevice(string ip, sbyte index = 0)
        {
            LNCReconDevice reconDevice = null;
            System.Net.IPAddress ipAddress = null;

            // A string that does not parse as an IP returns null, and no connection is attempted.
            if (System.Net.IPAddress.TryParse(ip, out ipAddress))
            {
                reconDevice = new LNCReconDevice(index, ip);
                if (reconDevice.Connect()) reconDevice.GetDeviceInfo();
            }
            return reconDevice;
        }

        /// <summary>
        /// 搜索指定的IP設備集合(由Web Form資料格式輸入)。
        /// </summary>
        /// <param name="list"></param>
        /// <returns></returns>
        public List<LNCReconDevice> SearchDevices(List<string> list)
        {
            List<LNCReconDevice> reconDevices = new List<LNCReconDevice>();
            for (int i = 0; i < list.Count; ++i)
            {
                string ip = list[i];
                System.Net.IPAddress ipAddress = null;
                if (!System.Net.IPAddress.TryParse(ip, out ipAddress)) continue;

                LNCReconDevice reconDevice = SearchSingleDevice(ip, (sbyte)i);
                // Only connected devices are returned, so an empty list means none answered.
                if (reconDevice != null && reconDevice.IsConnected) reconDevices.Add(reconDevice);
            }

            return reconDevices;
        }

        public List<LNCFtpNcInfo> GetFtpNcList(string deviceName)
        {
            List<LNCFtpNcInfo> list = new List<LNCFtpNcInfo>();

            var client = CreateServerSocket();
            GetFtpNcListInput input = new GetFtpNcListInput
            {
                DeviceName = deviceName,
                SendId = "1"
            };
            // The request becomes a byte array that is sent as a single frame.
            BinarySerializer serializer = new BinarySerializer();
            var bytes = serializer.ObjectToByteArray(input);

            client.SendFrame(bytes);
            byte[] replyBytes;
            // Waits up to 5000 ms. On a timeout, or when the reply is not a GetFtpNcListOutput,
            // the empty list created above is returned.
            bool recv = client.TryReceiveFrameBytes(TimeSpan.FromMilliseconds(5000), out replyBytes);
            if (recv)
            {
                var output = new BinaryFormatter { Binder = new ReconReplyBinder() }.Deserialize(new System.IO.MemoryStream(replyBytes)) as GetFtpNcListOutput;
                if (output != null) list = output.NcInfoList;
            }
            // Each call creates and disposes its own socket, so no socket state carries over
            // between calls.
            client.Dispose();

            return list;
        }

        private static RequestSocket CreateServerSocket()
        {
            Guid identity = Guid.NewGuid();
            var client = new RequestSocket();
            // Zero linger makes Dispose drop unsent messages instead of blocking on an absent
            // server.
            client.Options.Linger = TimeSpan.Zero;
            // A fresh GUID encoded as UTF-16 bytes gives every socket a distinct identity.
            client.Options.Identity = Encoding.Unicode.GetBytes(identity.ToString());

            client.Connect(ServerEndpoint);

            // ReceiveReady is raised only when the socket is polled by a NetMQPoller; GetFtpNcList
            // reads its reply directly with TryReceiveFrameBytes.
            client.ReceiveReady += ClientOnReceiveReady;
            return client;
        }

        /// <summary>
        /// Reads the first frame, skips the second, and prints the third as ASCII.
        /// </summary>
        private static void ClientOnReceiveReady(object sender, NetMQSocketEventArgs socket)
        {
            byte[] temp = socket.Socket.ReceiveFrameBytes();
            socket.Socket.SkipFrame();
            byte[] tranId = socket.Socket.ReceiveFrameBytes();
            Console.WriteLine("C: Malformed reply from server: {0}",
                              Encoding.ASCII.GetString(tranId));
        }

        // 回覆只准帶 Recon 訊息的型別 (WebAccessCNC.Models 的類別及其 List); 其餘拒絕
        private class ReconReplyBinder : System.Runtime.Serialization.SerializationBinder
        {
            /// <summary>
            /// Resolves the assembly-qualified name and allows it only if it is defined in the same
            /// assembly as GetFtpNcListOutput or is exactly List&lt;LNCFtpNcInfo&gt;. Any other
            /// type, or a name that does not resolve, throws and aborts deserialization.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type t = Type.GetType(typeName + ", " + assemblyName);
                if (t != null && (t.Assembly == typeof(GetFtpNcListOutput).Assembly || t == typeof(List<LNCFtpNcInfo>)))
                    return t;
                throw new System.Runtime.Serialization.SerializationException("not a message type: " + typeName);
            }
        }
    }
}
