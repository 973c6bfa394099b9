/*
 * Client for a remote service reached over TCP. After construction, and after optionally pointing
 * CloudIP elsewhere, Connect opens a socket to port 7051, sends an AppInfo handshake serialized
 * with the shared BinaryFormatter, and waits up to seven seconds for a background thread to read
 * the verdict. On success a second background thread watches the socket and raises DisconnectEvent
 * when the peer closes it. Every public command builds a Package carrying MachineNo, a
 * FunctionName, the Pwd and up to two argument objects. CallMelraTix then sends it and
 * deserializes one reply while holding SyncLock, and one of three helpers turns that reply into a
 * short code, a bool or a SkyException for the wrapper to return. Commands issued before a
 * successful Connect never touch the socket and report failure straight away.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Sockets;
using System.Net;
using InterfaceLib;
using System.IO;
using System.Threading;
using System.Runtime.Serialization.Formatters.Binary;

namespace CloudLib
{
    /// <summary>
    /// One instance owns one TcpClient and one connection state. The fields below are shared
    /// between the caller's thread and the two background threads that Connect starts. Only
    /// request/reply pairs and ReadControl2 reads are guarded by SyncLock; the flags are plain
    /// fields written from several threads.
    /// </summary>
    public class CloudAPI
    {
        /// <summary>
        /// Raised only from CheckConnectionStatus, so handlers run on that background thread, not
        /// on the caller's thread. DisConnect, a failed send and a failed read do not raise it.
        /// </summary>
        public event DisConnectEventHandler DisconnectEvent;
        /// <summary>
        /// Parameterless, so handlers learn only that the link dropped, not why.
        /// </summary>
        public delegate void DisConnectEventHandler();
        
        /// <summary>
        /// Set once by the constructor and stamped into every outgoing Package by the CreateCallAPI
        /// overloads.
        /// </summary>
        private int MachineNo = 0;

        /// <summary>
        /// Parsed only inside Connect, so changing CloudIP affects the next Connect, not a link
        /// that is already open. It must be a dotted IPv4 string whose first four parts are decimal
        /// 0 to 255. The parse runs outside Connect's try block, so a host name, or a part such as
        /// 300, throws straight to the caller of Connect.
        /// </summary>
        private string iCloudIP = "10.1.1.82";
        public string CloudIP { get { return iCloudIP; } set { iCloudIP = value; } }

        /// <summary>
        /// Holds the message of the most recent exception caught while connecting, sending or
        /// reading. Nothing resets it, so a message from an earlier failure can still be here after
        /// later calls succeed.
        /// </summary>
        private string iErrMsg = "";
        public string ErrMsg { get { return iErrMsg; } }

        /// <summary>
        /// Device identity copied into the AppInfo handshake by Connect; it is read-only after
        /// construction.
        /// </summary>
        private string iDevId = "";
        public string DevId { get { return iDevId; } }

        /// <summary>
        /// Second identity string sent in the handshake, stored as given to the constructor.
        /// </summary>
        private string iConnectMelraTixUsbId = "";
        public string ConnectMelraTixUsbId { get { return iConnectMelraTixUsbId; } }
        
        /// <summary>
        /// Key sent in the handshake; it is exposed read-only and never changed after construction.
        /// </summary>
        private string iAppKey = "";
        public string AppKey { get { return iAppKey; } }

        /// <summary>
        /// Connection flag read and written by the caller's thread, the handshake reader and the
        /// monitor thread. SendMsgToClient and ReadControl return without touching the socket while
        /// it is false. That is why commands issued before Connect, or after a drop, fail without
        /// any I/O.
        /// </summary>
        private bool _IsConnect = false;
        public bool IsConnect { get { return _IsConnect; } }

        /// <summary>
        /// Replaced with a new TcpClient on every Connect call and null until the first one.
        /// </summary>
        private System.Net.Sockets.TcpClient TC = null;
        /// <summary>
        /// Holds either the ErrCode from the server's handshake reply or 4 after a caught send or
        /// read exception. Connect returns it when the handshake finished but the link is not
        /// allowed.
        /// </summary>
        private short ConnectErrCode = 0;

        /// <summary>
        /// Handshake completion flag. Connect clears it before starting ThreadGetRemoteReturn, then
        /// loops until that thread sets it or seven seconds pass.
        /// </summary>
        private bool IsCheckFinish = false;
                
        /// <summary>
        /// Held across each send-then-read pair in CallMelraTix and across a whole ReadControl2
        /// read. This stops two threads from interleaving requests on the one stream and taking
        /// each other's replies.
        /// </summary>
        private object SyncLock = new object();
                       
        /// <summary>
        /// One formatter serves both directions. Its Binder is consulted to map type names found in
        /// incoming data to types whenever Deserialize runs.
        /// </summary>
        private BinaryFormatter myBinaryFormatter = new BinaryFormatter { Binder = new PackageBinder() };

        /// <summary>
        /// Elapsed milliseconds of the last CallMelraTix round trip, exposed through
        /// ProcessingTime.
        /// </summary>
        private int _ProcessingTime = 0;

        /// <summary>
        /// Only stores the identity values and the machine number; no socket exists until Connect
        /// runs.
        /// </summary>
        public CloudAPI(string _DevId, string _ConnectMelraTixUsbId, string _AppKey, int _MachineNo)
        {
            this.iDevId = _DevId;
            this.iConnectMelraTixUsbId = _ConnectMelraTixUsbId;
            this.iAppKey = _AppKey;
            this.MachineNo = _MachineNo;
        }

        /// <summary>
        /// Returns 0 when the server accepts the handshake, 6 when the TCP connect itself throws,
        /// and 2 when no verdict arrives within seven seconds. Otherwise it returns ConnectErrCode,
        /// which is the server's ErrCode or 4 after a send or read failure. It must succeed before
        /// any command can reach the server, and each call creates a fresh TcpClient in TC.
        /// </summary>
        public short Connect()
        {
            //宣告物件
            AppInfo info = new AppInfo();
            // The handshake carries the three identity strings that were passed to the
            // constructor.
            info.DevId = iDevId;
            info.AppKey = iAppKey;
            info.ConnectMelraTixUsbId = iConnectMelraTixUsbId;

            //解析IP並建立secketAddr
            string[] sIP = iCloudIP.Split('.');
            Byte[] IP = { Convert.ToByte(sIP[0]), Convert.ToByte(sIP[1]), Convert.ToByte(sIP[2]), Convert.ToByte(sIP[3]) };
            IPAddress iIP = new IPAddress(IP);
            // The port is fixed at 7051 and cannot be changed through any public member.
            IPEndPoint iep = new IPEndPoint(iIP, 7051);

            //設定服務位址與通訊埠
            //新建TcpClient物件
            TC = new TcpClient();

            //連線至伺服器
            try
            {
                // _IsConnect must be true before the handshake is sent, because SendMsgToClient
                // and ReadControl return at once while it is false.
                TC.Connect(iep);
                _IsConnect = true;
            }
            catch (Exception ex)
            {
                // On a failed connect the socket is closed and 6 is returned without starting any
                // thread; ErrMsg keeps the exception text.
                _IsConnect = false;
                iErrMsg = ex.Message;
                TC.Close();
                return 6;
            }

            // The handshake is written before the reader thread starts. If serialization fails,
            // ObjectSerialize yields null and the write throws inside SendMsgToClient, which
            // clears _IsConnect and sets ConnectErrCode to 4. The reader thread then ends at once
            // and Connect returns 4.
            Byte[] SendData = ObjectSerialize(info);
            SendMsgToClient(SendData, TC);

            // Reset before the thread starts, so that a true left over from an earlier Connect
            // cannot end the wait below early.
            IsCheckFinish = false;
            // Deserialize blocks until a whole object has arrived, so the read runs on a separate
            // thread while this thread enforces the deadline. IsBackground keeps that thread from
            // holding the process open.
            Thread newThread = new Thread(new ThreadStart(ThreadGetRemoteReturn));
            newThread.IsBackground = true;
            newThread.Start();

            // Each pass tests the deadline before the finish flag, so a verdict that lands in the
            // same pass as the deadline still counts as a timeout. Example: with a start at t, a
            // reply at t+3s ends the loop through the flag, and no reply by just past t+7s gives
            // 2.
            DateTime ConnectStart = DateTime.Now;
            short iRet = 0;
            while (true)
            {
                // A timeout forces _IsConnect to false, so the monitor thread is not started and
                // the socket is closed below.
                if (ConnectStart.AddSeconds(7) < DateTime.Now) { iRet = 2; _IsConnect = false; break; } //連線失敗:連線逾時

                if (IsCheckFinish)
                {
                    // ThreadGetRemoteReturn writes _IsConnect and ConnectErrCode before it sets
                    // the flag, so both hold that thread's results by the time they are read here.
                    if (_IsConnect) iRet = 0; else iRet = ConnectErrCode;
                    break;
                }
            }

            // Only an accepted connection gets the monitoring thread. A refused or timed-out one
            // has its socket closed, and with _IsConnect false every later command fails before
            // any I/O.
            if (_IsConnect)
            {
                Thread newThread2 = new Thread(new ThreadStart(CheckConnectionStatus));
                newThread2.IsBackground = true;
                newThread2.Start();
            }
            else
            {
                TC.Close();
            }

            return iRet;
        }

        /// <summary>
        /// Only closes the socket. It does not clear _IsConnect and does not raise DisconnectEvent.
        /// </summary>
        public void DisConnect()
        {
            TC.Close();            
        }

        /// <summary>
        /// Reads exactly one object as the handshake verdict. A reply that is not an AppInfo makes
        /// the cast throw and is treated as a refusal. A failed read is also a refusal, with
        /// ConnectErrCode set to 4 by ReadControl. IsCheckFinish is set last on every path, after
        /// both result fields are written.
        /// </summary>
        private void ThreadGetRemoteReturn()
        {
            object ReceiveData = null ;
            if (ReadControl(TC, ref ReceiveData))
            {
                try
                {
                    AppInfo AI = (AppInfo)ReceiveData;
                    // IsAllowConnect decides the verdict. ErrCode becomes Connect's return value
                    // when the server refuses.
                    _IsConnect = AI.IsAllowConnect;
                    ConnectErrCode = AI.ErrCode;
                    AI = null;
                }
                catch
                {
                    _IsConnect = false;
                }
            }
            else
            {
                _IsConnect = false;
            }
            
            IsCheckFinish=true ;
        }

        /// <summary>
        /// Runs until _IsConnect goes false. A one-byte peek blocks until data arrives or the peer
        /// closes the link. Zero bytes means the peer closed, so the flag is cleared,
        /// DisconnectEvent fires and the loop ends. Any socket exception, or one thrown by an event
        /// handler, also ends the loop with the flag cleared.
        /// </summary>
        private void CheckConnectionStatus()
        {
            try
            {
                while (_IsConnect)
                {
                    if (TC.Connected)
                    {
                        TC.Client.Poll(0, SelectMode.SelectRead);
                        Byte[] buff = new byte[1];
                        // On a blocking socket, Receive with SocketFlags.Peek waits here, and it
                        // returns 0 only when the remote side has shut down the connection. A
                        // peeked byte stays queued, so the next ReadControl still sees the full
                        // reply.
                        if (TC.Client.Receive(buff, SocketFlags.Peek) == 0)
                        {
                            _IsConnect = false;
                            if (DisconnectEvent != null) DisconnectEvent();
                        }
                        else
                            _IsConnect = true;
                    }
                }
            }
            catch
            {
                _IsConnect = false;
            }
        }

        /// <summary>
        /// Deserializes one object from the stream into oObject and returns true, or returns false
        /// without touching oObject when not connected. If the stream cannot both read and write,
        /// it still returns true with oObject as passed, which CallMelraTix then sees as a null
        /// reply. A caught exception sets ConnectErrCode to 4 and ErrMsg but leaves _IsConnect as
        /// it was.
        /// </summary>
        private bool ReadControl(TcpClient client, ref object oObject)
        {
            if (!_IsConnect) return false;

            Boolean bRet = false;
            try
            {
                NetworkStream nws = client.GetStream();

                if (nws.CanRead && nws.CanWrite)
                {
                    //訊息無長度欄位, 由 BinaryFormatter 讀到訊息結尾為止 (分段到達時會等候其餘部分)
                    oObject = myBinaryFormatter.Deserialize(nws);
                }

                nws.Flush();
                bRet = true;
            }
            catch (Exception ex)
            {
                ConnectErrCode = 4;
                iErrMsg = ex.Message;
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// Writes the serialized bytes and reports nothing back to the caller. When not connected
        /// it returns at once. When the write throws, it clears _IsConnect and sets ConnectErrCode
        /// to 4, so the ReadControl that follows in CallMelraTix returns false and the command
        /// reports failure, -32 for short results.
        /// </summary>
        private void SendMsgToClient(Byte[] bObject, TcpClient tmpTcpClient)
        {
            if (!_IsConnect) return;
            try
            {
                NetworkStream nws = tmpTcpClient.GetStream();
                if (nws.CanWrite && nws.CanRead)
                {
                    nws.Write(bObject, 0, bObject.Length);
                }
                nws.Flush();
            }
            catch (Exception ex)
            {
                ConnectErrCode = 4;
                iErrMsg = ex.Message;
                _IsConnect = false;
            }
        }

        /// <summary>
        /// Reads raw bytes one at a time until the last ten received are all zero, then returns
        /// them with those ten zeros included. Example: the bytes 7 then ten zeros stop after the
        /// eleventh byte and yield an 11-byte array. A payload that itself holds ten zeros in a row
        /// is cut at that point. End of stream returns false with bObject unchanged, and an
        /// exception returns false without setting ErrMsg or ConnectErrCode.
        /// </summary>
        public bool ReadControl2(TcpClient client, ref  byte[] bObject)
        {
            if (!IsConnect) return false;

            Boolean bRet = false;
            // Holding SyncLock for the whole read keeps CallMelraTix from using the same stream in
            // the middle of it. The early return below still releases the lock, as the lock
            // statement guarantees.
            lock (SyncLock)
            {
                try
                {
                    NetworkStream nws = client.GetStream();
                    List<byte> bList = new List<byte>();

                    if (nws.CanRead && nws.CanWrite)
                    {
                        int iByte;
                        do
                        {
                            if ((iByte = nws.ReadByte()) != -1)
                            {
                                bList.Add((byte)iByte);
                            }
                            else return false;

                            // The check starts only once ten bytes exist, so the backward indexes
                            // below stay in range.
                            if (bList.Count >= 10)
                                if (bList[bList.Count - 1] == 0
                                    && bList[bList.Count - 2] == 0
                                    && bList[bList.Count - 3] == 0
                                    && bList[bList.Count - 4] == 0
                                    && bList[bList.Count - 5] == 0
                                    && bList[bList.Count - 6] == 0
                                    && bList[bList.Count - 7] == 0
                                    && bList[bList.Count - 8] == 0
                                    && bList[bList.Count - 9] == 0
                                    && bList[bList.Count - 10] == 0)
                                {
                                    break;
                                }
                        } while (true);
                    }

                    nws.Flush();
                    // The terminator bytes stay in the result, so callers must strip the trailing
                    // ten zeros themselves.
                    bObject = bList.ToArray();
                    bList = null;
                    bRet = true;
                }
                catch (Exception)
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        /// <summary>
        /// Returns the complete serialized bytes, or null when serialization throws; every caller
        /// passes the result straight on to SendMsgToClient.
        /// </summary>
        private byte[] ObjectSerialize(object O)
        {
            try
            {
                MemoryStream ms = new MemoryStream();
                myBinaryFormatter.Serialize(ms, O);
                return ms.ToArray();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Elapsed milliseconds of the latest CallMelraTix, measured from just after the request is
        /// serialized until the reply is deserialized, so any wait for SyncLock is included. It is
        /// overwritten even when the call fails. Environment.TickCount wraps around, but the int
        /// subtraction still gives the true gap: a start of int.MaxValue-5 and an end of
        /// int.MinValue+4 give 10.
        /// </summary>
        public int ProcessingTime
        {
            get { return _ProcessingTime; }
        }

        /// <summary>
        /// Core round trip. It serializes outside the lock, then sends and reads inside one
        /// SyncLock so that the reply read belongs to this request. ReceiveData is assigned only
        /// when ReadControl succeeds, and it may then be null. A reply that is not a Package makes
        /// the cast throw out to the caller.
        /// </summary>
        private bool CallMelraTix(Package SendData, ref Package ReceiveData)
        {
            Byte[] bQuest = ObjectSerialize(SendData);
            
            int iTicountCount = Environment.TickCount;

            object oAnswer = null;
            Boolean bResult = false;
            lock (SyncLock)
            {
                // Send and read must stay inside the same lock. Releasing it between them would
                // let another thread's request slip onto the stream and take this reply.
                SendMsgToClient(bQuest, TC);                
                bResult = ReadControl(TC, ref oAnswer);                
            }
            _ProcessingTime = Environment.TickCount - iTicountCount;

            if (bResult)
            {
                ReceiveData = (Package)oAnswer;
            }
            return bResult;
        }

        /// <summary>
        /// Turns the round trip into a short: the server's Ret when a Package came back, or -32
        /// when the send or read failed or the reply was null. oStruct is replaced only by a
        /// non-empty reply array, and otherwise stays as passed, which is null in every caller
        /// here. The wrappers read oStruct[0] after a 0 result, relying on the server to return
        /// data with success.
        /// </summary>
        private short SendAndReceive_MelraTix(Package SendData, ref object[] oStruct)
        {
            short iRet = -1;
            Package ReceiveData = null;
            Boolean bRet = CallMelraTix(SendData, ref ReceiveData);

            if (bRet)
            {
                if (ReceiveData != null)
                {
                    iRet = ReceiveData.Ret;
                    if (ReceiveData.oStruct != null && ReceiveData.oStruct.Length > 0) oStruct = ReceiveData.oStruct;
                }
                else iRet = -32;
            }
            else iRet = -32;
            return iRet;
        }

        /// <summary>
        /// Same round trip, but it reports the reply's bRet flag. A transport failure or a null
        /// reply gives false, which looks the same as a false answer from the server.
        /// </summary>
        private bool SendAndReceive_MelraTix2(Package SendData, ref object[] oStruct)
        {
            bool bRet = false;
            Package ReceiveData = null;
            Boolean bRet2 = CallMelraTix(SendData, ref ReceiveData);

            if (bRet2)
            {
                if (ReceiveData != null)
                {
                    bRet = ReceiveData.bRet;
                    if (ReceiveData.oStruct != null && ReceiveData.oStruct.Length > 0) oStruct = ReceiveData.oStruct;
                }
                else bRet = false;
            }
            else bRet = false;
            return bRet;
        }

        /// <summary>
        /// Returns the reply's SkyExceptionRet. On a transport failure or a null reply it returns a
        /// freshly constructed SkyException instead. oStruct is filled under the same non-empty
        /// rule as in the other helpers.
        /// </summary>
        private StructMsg.SkyException SendAndReceive_MelraTix3(Package SendData, ref object[] oStruct)
        {
            StructMsg.SkyException SE = new StructMsg.SkyException();
            Package ReceiveData = null;
            Boolean bRet = CallMelraTix(SendData, ref ReceiveData);

            if (bRet)
            {
                if (ReceiveData != null)
                {
                    SE = ReceiveData.SkyExceptionRet;
                    if (ReceiveData.oStruct != null && ReceiveData.oStruct.Length > 0) oStruct = ReceiveData.oStruct;
                }
                else SE = new StructMsg.SkyException();
            }
            else SE = new StructMsg.SkyException();
            return SE;
        }

        /// <summary>
        /// Builds a request with no argument objects, leaving oStruct unset here. It is used by
        /// commands that need only the Pwd, or that pass a single boxed value through another
        /// overload.
        /// </summary>
        private Package CreateCallAPI(StructMsg.Pwd P, Package.FunctionName FunctionName)
        {
            Package SendData = new Package();
            SendData.MachineNo = MachineNo;
            SendData.CallFunctionName = FunctionName;
            SendData.oPwd = P;
            return SendData;
        }

        /// <summary>
        /// One-argument form: the argument goes in as oStruct[0]. Wrappers pass their ref R here,
        /// so the caller's current contents travel with the request before the reply replaces R.
        /// </summary>
        private Package CreateCallAPI(StructMsg.Pwd P, object oStruct, Package.FunctionName FunctionName)
        {
            Package SendData = new Package();
            SendData.MachineNo = MachineNo;
            SendData.CallFunctionName = FunctionName;
            SendData.oPwd = P;
            SendData.oStruct = new object[1] { oStruct };
            return SendData;
        }

        /// <summary>
        /// Two-argument form, for commands that need a second value beside R: a search number, a
        /// port index, or a second result holder.
        /// </summary>
        private Package CreateCallAPI(StructMsg.Pwd P, object oStruct, object oStruct2, Package.FunctionName FunctionName)
        {
            Package SendData = new Package();
            SendData.MachineNo = MachineNo;
            SendData.CallFunctionName = FunctionName;
            SendData.oPwd = P;
            SendData.oStruct = new object[2] { oStruct, oStruct2 };
            return SendData;
        }

        /// <summary>
        /// Every query wrapper follows this shape. It sends R as the argument, gets a short code,
        /// and on 0 replaces R with the first returned object. On any other code, including -32 for
        /// a broken link, R keeps the caller's value.
        /// </summary>
        public short SKY_conn_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SKY_conn_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Same query shape as SKY_conn_count; on 0, R becomes the SkyVersion the server sent back.
        /// </summary>
        public short SKY_version(StructMsg.Pwd P, ref StructMsg.SkyVersion R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SKY_Version);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.SkyVersion)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape with SkyConn_status: R goes out as the argument and is replaced only on a 0
        /// result.
        /// </summary>
        public short SKY_conn_status(StructMsg.Pwd P, ref StructMsg.SkyConn_status R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SKY_conn_status);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.SkyConn_status)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Same query shape: the ip/port structure in R is sent, then overwritten from oStruct[0]
        /// when the code is 0.
        /// </summary>
        public short SKY_conn_ip_port(StructMsg.Pwd P, ref StructMsg.SkyConn_ip_port R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SKY_conn_ip_port);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.SkyConn_ip_port)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for SkyNc_filename; a non-zero code leaves R as the caller supplied it.
        /// </summary>
        public short SKY_nc_filename(StructMsg.Pwd P, ref StructMsg.SkyNc_filename R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SKY_nc_filename);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.SkyNc_filename)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Reports the reply's bool via SendAndReceive_MelraTix2. It copies oStruct[0] into R
        /// whenever data came back, even when the bool is false. A failed round trip leaves R
        /// untouched.
        /// </summary>
        public bool SKY_readexception(StructMsg.Pwd P, ref StructMsg.SkyException R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SKY_readexception);
            object[] oStruct = null;
            var bRet = SendAndReceive_MelraTix2(SendData, ref oStruct);
            if (oStruct != null)
                R = (StructMsg.SkyException)oStruct[0];
            return bRet;
        }

        /// <summary>
        /// Query shape for information, with braces around the copy but no difference in behaviour
        /// from the other wrappers.
        /// </summary>
        public short GET_information(StructMsg.Pwd P, ref StructMsg.information R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_information);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
            {
                R = (StructMsg.information)oStruct[0];
            }
            return iRet;
        }

        /// <summary>
        /// The _heid variant sends and returns information_heid; only the type and FunctionName
        /// differ from GET_information.
        /// </summary>
        public short GET_information_heid(StructMsg.Pwd P, ref StructMsg.information_heid R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_information_heid);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.information_heid)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for status; R is both the request argument and, on 0, the result.
        /// </summary>
        public short GET_status(StructMsg.Pwd P, ref StructMsg.status R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_status);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.status)oStruct[0];
            return iRet;
        }        

        /// <summary>
        /// Same query shape for position, with braces around the single copy.
        /// </summary>
        public short GET_position(StructMsg.Pwd P, ref StructMsg.position R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_position);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
            {
                R = (StructMsg.position)oStruct[0];
            }
            return iRet;
        }

        /// <summary>
        /// Query shape for gcode; the result replaces R only on a 0 code.
        /// </summary>
        public short GET_gcode(StructMsg.Pwd P, ref StructMsg.gcode R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_gcode);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.gcode)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for othercode, identical to GET_gcode apart from type and FunctionName.
        /// </summary>
        public short GET_othercode(StructMsg.Pwd P, ref StructMsg.othercode R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_othercode);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.othercode)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for feed_spindle.
        /// </summary>
        public short GET_feed_spindle(StructMsg.Pwd P, ref StructMsg.feed_spindle R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_feed_spindle);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.feed_spindle)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Three time queries follow, differing only in structure type and FunctionName: time,
        /// time_heid and time_cnc.
        /// </summary>
        public short GET_time(StructMsg.Pwd P, ref StructMsg.time R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_time);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.time)oStruct[0];
            return iRet;
        }

        public short GET_time_heid(StructMsg.Pwd P, ref StructMsg.time_heid R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_time_heid);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.time_heid)oStruct[0];
            return iRet;
        }

        public short GET_time_cnc(StructMsg.Pwd P, ref StructMsg.time_cnc R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_time_cnc);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.time_cnc)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Three part-count queries follow with the same shape: part_count, part_total and
        /// part_required.
        /// </summary>
        public short GET_part_count(StructMsg.Pwd P, ref StructMsg.part_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_part_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.part_count)oStruct[0];
            return iRet;
        }

        public short GET_part_total(StructMsg.Pwd P, ref StructMsg.part_total R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_part_total);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.part_total)oStruct[0];
            return iRet;
        }

        public short GET_part_required(StructMsg.Pwd P, ref StructMsg.part_required R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_part_required);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.part_required)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape: R goes out as the only argument and only the server's code comes back.
        /// Nothing is copied into the caller's variables.
        /// </summary>
        public short SET_relpos(StructMsg.Pwd P, StructMsg.relpos R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_relpos);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Six alarm queries follow with the usual shape: current, current2, current_heid, history,
        /// history2 and history_heid. Each sends R and replaces it on a 0 code.
        /// </summary>
        public short GET_alm_current(StructMsg.Pwd P, ref StructMsg.alm_current R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_alm_current);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.alm_current)oStruct[0];
            return iRet;
        }

        public short GET_alm_current2(StructMsg.Pwd P, ref StructMsg.alm_current2 R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_alm_current2);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.alm_current2)oStruct[0];
            return iRet;
        }

        public short GET_alm_current_heid(StructMsg.Pwd P, ref StructMsg.alm_current_heid R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_alm_current_heid);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.alm_current_heid)oStruct[0];
            return iRet;
        }

        public short GET_alm_history(StructMsg.Pwd P, ref StructMsg.alm_history R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_alm_history);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.alm_history)oStruct[0];
            return iRet;
        }

        public short GET_alm_history2(StructMsg.Pwd P, ref StructMsg.alm_history2 R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_alm_history2);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.alm_history2)oStruct[0];
            return iRet;
        }

        public short GET_alm_history_heid(StructMsg.Pwd P, ref StructMsg.alm_history_heid R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_alm_history_heid);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.alm_history_heid)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Message queries for current and history use the same shape.
        /// </summary>
        public short GET_msg_current(StructMsg.Pwd P, ref StructMsg.msg_current R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_msg_current);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.msg_current)oStruct[0];
            return iRet;
        }

        public short GET_msg_history(StructMsg.Pwd P, ref StructMsg.msg_history R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_msg_history);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.msg_history)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for plc_alarm.
        /// </summary>
        public short GET_plc_alarm(StructMsg.Pwd P, ref StructMsg.plc_alarm R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_plc_alarm);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.plc_alarm)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Servo and spindle measurement queries, down to GET_spindle_temperature, follow the usual
        /// shape, each with its own structure type.
        /// </summary>
        public short GET_servo_current(StructMsg.Pwd P, ref StructMsg.servo_current R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_servo_current);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.servo_current)oStruct[0];
            return iRet;
        }

        public short GET_servo_load(StructMsg.Pwd P, ref StructMsg.servo_load R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_servo_load);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.servo_load)oStruct[0];
            return iRet;
        }

        public short GET_servo_speed(StructMsg.Pwd P, ref StructMsg.servo_speed R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_servo_speed);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.servo_speed)oStruct[0];
            return iRet;
        }

        public short GET_spindle_load(StructMsg.Pwd P, ref StructMsg.spindle_load R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_spindle_load);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.spindle_load)oStruct[0];
            return iRet;
        }

        public short GET_spindle_speed(StructMsg.Pwd P, ref StructMsg.spindle_speed R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_spindle_speed);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.spindle_speed)oStruct[0];
            return iRet;
        }

        public short GET_servo_temperature(StructMsg.Pwd P, ref StructMsg.servo_temperature R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_servo_temperature);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.servo_temperature)oStruct[0];
            return iRet;
        }

        public short GET_spindle_temperature(StructMsg.Pwd P, ref StructMsg.spindle_temperature R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_spindle_temperature);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.spindle_temperature)oStruct[0];
            return iRet;
        }
        
        /// <summary>
        /// Query shape for the offset titles.
        /// </summary>
        public short GET_offset_title(StructMsg.Pwd P, ref StructMsg.offset_title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_offset_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.offset_title)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Count queries for offsets, tools, pockets, work coordinates, maintenance items, tool
        /// management and operation history, like SKY_conn_count, share StructMsg.total_count and
        /// differ only in the FunctionName sent. A caller must therefore not reuse one result for
        /// another kind.
        /// </summary>
        public short GET_offset_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_offset_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// All, scope and single queries for offsets follow the usual shape. Any range or index the
        /// server needs travels inside R.
        /// </summary>
        public short GET_offset_all(StructMsg.Pwd P, ref StructMsg.offset_all R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_offset_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.offset_all)oStruct[0];
            return iRet;
        }

        public short GET_offset_scope(StructMsg.Pwd P, ref StructMsg.offset_scope R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_offset_scope);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.offset_scope)oStruct[0];
            return iRet;
        }

        public short GET_offset_single(StructMsg.Pwd P, ref StructMsg.offset_single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_offset_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.offset_single)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for the whole offset table; only the server's code is returned.
        /// </summary>
        public short SET_offset_all(StructMsg.Pwd P, StructMsg.offset_all R)
        {
            var SendData = CreateCallAPI(P, R, Package.FunctionName.SET_offset_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Setter shape for one offset entry.
        /// </summary>
        public short SET_offset_single(StructMsg.Pwd P, StructMsg.offset_single R)
        {
            var SendData = CreateCallAPI(P, R, Package.FunctionName.SET_offset_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Tool queries follow the usual shape; the _mem variant returns tool_data_max_index rather
        /// than tool_data.
        /// </summary>
        public short GET_tool_title(StructMsg.Pwd P, ref StructMsg.tool_title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_tool_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.tool_title)oStruct[0];
            return iRet;
        }

        public short GET_tool_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_tool_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        public short GET_tool_data(StructMsg.Pwd P, ref StructMsg.tool_data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_tool_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.tool_data)oStruct[0];
            return iRet;
        }

        public short GET_tool_data_mem(StructMsg.Pwd P, ref StructMsg.tool_data_max_index R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_tool_data_mem);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.tool_data_max_index)oStruct[0];
            return iRet;
        }

        public short GET_tool_data_scope(StructMsg.Pwd P, ref StructMsg.tool_data_scope R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_tool_data_scope);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.tool_data_scope)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Sends the tool data as the single argument and returns the server's code.
        /// </summary>
        public short SET_tool_data(StructMsg.Pwd P, StructMsg.tool_data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_tool_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0 && oStruct != null)
                R = (StructMsg.tool_data)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Pocket queries mirror the tool queries: title, count, data, max index and scope.
        /// </summary>
        public short GET_pocket_title(StructMsg.Pwd P, ref StructMsg.pocket_title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_pocket_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.pocket_title)oStruct[0];
            return iRet;
        }

        public short GET_pocket_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_pocket_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        public short GET_pocket_data(StructMsg.Pwd P, ref StructMsg.pocket_data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_pocket_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.pocket_data)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for pocket data; the caller's structure is sent unchanged.
        /// </summary>
        public short SET_pocket_data(StructMsg.Pwd P, StructMsg.pocket_data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_pocket_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short GET_pocket_data_mem(StructMsg.Pwd P, ref StructMsg.pocket_data_max_index R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_pocket_data_mem);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.pocket_data_max_index)oStruct[0];
            return iRet;
        }

        public short GET_pocket_data_scope(StructMsg.Pwd P, ref StructMsg.pocket_data_scope R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_pocket_data_scope);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.pocket_data_scope)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Work coordinate queries and setters follow the same title, count, all, scope and single
        /// layout as the offsets.
        /// </summary>
        public short GET_work_coord_title(StructMsg.Pwd P, ref StructMsg.work_coord_title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_work_coord_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.work_coord_title)oStruct[0];
            return iRet;
        }

        public short GET_work_coord_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_work_coord_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        public short GET_work_coord_all(StructMsg.Pwd P, ref StructMsg.work_coord_all R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_work_coord_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.work_coord_all)oStruct[0];
            return iRet;
        }

        public short GET_work_coord_scope(StructMsg.Pwd P, ref StructMsg.work_coord_scope R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_work_coord_scope);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.work_coord_scope)oStruct[0];
            return iRet;
        }

        public short GET_work_coord_single(StructMsg.Pwd P, ref StructMsg.work_coord_single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_work_coord_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.work_coord_single)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for all work coordinates.
        /// </summary>
        public short SET_work_coord_all(StructMsg.Pwd P, StructMsg.work_coord_all R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_work_coord_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Setter shape for one work coordinate.
        /// </summary>
        public short SET_work_coord_single(StructMsg.Pwd P, StructMsg.work_coord_single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_work_coord_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }
                
        /// <summary>
        /// Preset queries use preset_count rather than total_count for their count, unlike the
        /// other tables.
        /// </summary>
        public short GET_preset_title(StructMsg.Pwd P, ref StructMsg.preset_title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_preset_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.preset_title)oStruct[0];
            return iRet;
        }

        public short GET_preset_count(StructMsg.Pwd P, ref StructMsg.preset_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_preset_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.preset_count)oStruct[0];
            return iRet;
        }

        public short GET_preset_data(StructMsg.Pwd P, ref StructMsg.preset_data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_preset_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.preset_data)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for preset data.
        /// </summary>
        public short SET_preset_data(StructMsg.Pwd P, StructMsg.preset_data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_preset_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short GET_preset_data_mem(StructMsg.Pwd P, ref StructMsg.preset_data_max_index R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_preset_data_mem);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.preset_data_max_index)oStruct[0];
            return iRet;
        }

        public short GET_preset_data_scope(StructMsg.Pwd P, ref StructMsg.preset_data_scope R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_preset_data_scope);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.preset_data_scope)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Macro queries and setters follow the usual shapes for variable, all, scope and single.
        /// </summary>
        public short GET_macro_variable(StructMsg.Pwd P, ref StructMsg.macro_variable R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_macro_variable);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.macro_variable)oStruct[0];
            return iRet;
        }

        public short GET_macro_all(StructMsg.Pwd P, ref StructMsg.macro_all R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_macro_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.macro_all)oStruct[0];
            return iRet;
        }

        public short GET_macro_scope(StructMsg.Pwd P, ref StructMsg.macro_scope R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_macro_scope);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.macro_scope)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for the whole macro set.
        /// </summary>
        public short SET_macro_all(StructMsg.Pwd P, StructMsg.macro_all R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_macro_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short GET_macro_single(StructMsg.Pwd P, ref StructMsg.macro_single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_macro_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.macro_single)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for one macro entry.
        /// </summary>
        public short SET_macro_single(StructMsg.Pwd P, StructMsg.macro_single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_macro_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// The mem and ftp listing and code queries share nc_list and nc_code and differ only in
        /// the FunctionName sent.
        /// </summary>
        public short GET_nc_mem_list(StructMsg.Pwd P, ref StructMsg.nc_list R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_mem_list);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.nc_list)oStruct[0];
            return iRet;
        }

        public short GET_nc_ftp_list(StructMsg.Pwd P, ref StructMsg.nc_list R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_ftp_list);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.nc_list)oStruct[0];
            return iRet;
        }

        public short GET_nc_mem_code(StructMsg.Pwd P, ref StructMsg.nc_code R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_mem_code);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.nc_code)oStruct[0];
            return iRet;
        }

        public short GET_nc_ftp_code(StructMsg.Pwd P, ref StructMsg.nc_code R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_ftp_code);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.nc_code)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Uploads send the whole nc_code as the single argument and return only the server's code;
        /// the mem, ftp and mdi variants differ only in FunctionName.
        /// </summary>
        public short UPLOAD_nc_mem(StructMsg.Pwd P, StructMsg.nc_code R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.UPLOAD_nc_mem);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short UPLOAD_nc_ftp(StructMsg.Pwd P, StructMsg.nc_code R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.UPLOAD_nc_ftp);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Deletes send only an NcName; the mem and ftp variants differ only in FunctionName.
        /// </summary>
        public short DEL_nc_mem(StructMsg.Pwd P, StructMsg.NcName R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.DEL_nc_mem);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short DEL_nc_ftp(StructMsg.Pwd P, StructMsg.NcName R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.DEL_nc_ftp);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Query shape for the program pointer.
        /// </summary>
        public short GET_nc_pointer(StructMsg.Pwd P, ref StructMsg.NcPointer R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_pointer);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.NcPointer)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for the current block.
        /// </summary>
        public short GET_nc_current_block(StructMsg.Pwd P, ref StructMsg.nc_current_block R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_current_block);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.nc_current_block)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for free space.
        /// </summary>
        public short GET_nc_freespace(StructMsg.Pwd P, ref StructMsg.nc_freespace R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_nc_freespace);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.nc_freespace)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Sends an NcName with the SET_nc_main function and returns the server's code.
        /// </summary>
        public short SET_nc_main(StructMsg.Pwd P, StructMsg.NcName R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_nc_main);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short UPLOAD_nc_mdi(StructMsg.Pwd P, StructMsg.nc_code R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.UPLOAD_nc_mdi);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Query shape for param_max.
        /// </summary>
        public short GET_param_max(StructMsg.Pwd P, ref StructMsg.param_max R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_param_max);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.param_max)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Sends two arguments: SearchNumber as oStruct[0] and the caller's current array as
        /// oStruct[1]. On 0 the reply's first object replaces R with the param_data array the
        /// server returned, so its length can differ from the one sent.
        /// </summary>
        public short GET_param_data(StructMsg.Pwd P, StructMsg.param_search_number SearchNumber, ref StructMsg.param_data[] R)
        {
            Package SendData = CreateCallAPI(P, SearchNumber, R, Package.FunctionName.GET_param_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.param_data[])oStruct[0];
            return iRet;
        }

        /// <summary>
        /// The whole array travels as one argument object, and the server's code is the only
        /// result.
        /// </summary>
        public short SET_param_data(StructMsg.Pwd P, StructMsg.param_data[] R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_param_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Query shape for plc_status.
        /// </summary>
        public short GET_plc_status(StructMsg.Pwd P, ref StructMsg.plc_status R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_plc_status);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.plc_status)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for plc_status.
        /// </summary>
        public short SET_plc_status(StructMsg.Pwd P, StructMsg.plc_status R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_plc_status);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Query shape for plc_ver.
        /// </summary>
        public short GET_plc_ver(StructMsg.Pwd P, ref StructMsg.plc_ver R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_plc_ver);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.plc_ver)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for plc_addr.
        /// </summary>
        public short GET_plc_addr(StructMsg.Pwd P, ref StructMsg.plc_addr R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_plc_addr);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.plc_addr)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for the ni9233 channel list.
        /// </summary>
        public short GET_ni9233_physical_channels(StructMsg.Pwd P, ref StructMsg.NI9233_PhysicalChannels R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_ni9233_physical_channels);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.NI9233_PhysicalChannels)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Sends the ni9233 parameters and returns the server's code.
        /// </summary>
        public short START_ni9233_get_data(StructMsg.Pwd P, StructMsg.NI9233_Param R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.START_ni9233_get_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// The code from SendAndReceive_MelraTix is dropped, so a server-side failure is not
        /// reported. A broken link shows only through IsConnect and ErrMsg.
        /// </summary>
        public void STOP_ni9233_get_data(StructMsg.Pwd P)
        {
            Package SendData = CreateCallAPI(P, Package.FunctionName.STOP_ni9233_get_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
        }

        /// <summary>
        /// The answer is the reply's bRet, so a broken link also reads as false.
        /// </summary>
        public bool CHECK_ni9233_running(StructMsg.Pwd P)
        {
            Package SendData = CreateCallAPI(P, Package.FunctionName.CHECK_ni9233_running);
            object[] oStruct = null;
            var bRet = SendAndReceive_MelraTix2(SendData, ref oStruct);
            return bRet;
        }

        /// <summary>
        /// Copies oStruct[0] into R only when bRet is true; a false answer leaves R as the caller
        /// supplied it.
        /// </summary>
        public bool GET_ni9233_spectrum_data(StructMsg.Pwd P, ref StructMsg.NI9233_SpectrumData R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_ni9233_spectrum_data);
            object[] oStruct = null;
            var bRet = SendAndReceive_MelraTix2(SendData, ref oStruct);
            if (bRet)
                R = (StructMsg.NI9233_SpectrumData)oStruct[0];
            return bRet;
        }

        /// <summary>
        /// Error details come back as a SkyException rather than a code, and a failed round trip
        /// yields a newly constructed one.
        /// </summary>
        public StructMsg.SkyException GET_ni9233_error(StructMsg.Pwd P)
        {
            Package SendData = CreateCallAPI(P, Package.FunctionName.GET_ni9233_error);
            object[] oStruct = null;
            var R = SendAndReceive_MelraTix3(SendData, ref oStruct);
            return R;
        }

        /// <summary>
        /// Returns nothing. R is replaced only when the server's code is 0, so an unchanged array
        /// is the only sign that the call failed.
        /// </summary>
        public void GET_rs232_status(StructMsg.Pwd P, ref StructMsg.RS232_Param[] R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_rs232_status);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.RS232_Param[])oStruct[0];
        }

        /// <summary>
        /// Sends index as oStruct[0] and the parameters as oStruct[1], then returns the server's
        /// code.
        /// </summary>
        public short OPEN_rs232(StructMsg.Pwd P, int index, StructMsg.RS232_Param R)
        {
            Package SendData = CreateCallAPI(P, index, R, Package.FunctionName.OPEN_rs232);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0 && oStruct != null)
                R = (StructMsg.RS232_Param)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Same two-argument layout as OPEN_rs232, carrying data instead of parameters; only the
        /// code comes back.
        /// </summary>
        public short SET_rs232(StructMsg.Pwd P, int index, StructMsg.RS232_Data R)
        {
            Package SendData = CreateCallAPI(P, index, R, Package.FunctionName.SET_rs232);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// index is boxed into the one-argument form, and the bool comes from the reply's bRet.
        /// </summary>
        public bool CHECK_rs232_data_received(StructMsg.Pwd P, int index)
        {
            Package SendData = CreateCallAPI(P, index, Package.FunctionName.CHECK_rs232_data_received);
            object[] oStruct = null;
            var bRet = SendAndReceive_MelraTix2(SendData, ref oStruct);
            return bRet;
        }

        /// <summary>
        /// Sends index and the caller's RS232_Data; on 0 the first returned object replaces R.
        /// </summary>
        public short GET_rs232_data_received(StructMsg.Pwd P, int index, ref StructMsg.RS232_Data R)
        {
            Package SendData = CreateCallAPI(P, index, R, Package.FunctionName.GET_rs232_data_received);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.RS232_Data)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// As in the other void commands, the server's code is discarded.
        /// </summary>
        public void CLOSE_rs232(StructMsg.Pwd P, int index)
        {
            Package SendData = CreateCallAPI(P, index, Package.FunctionName.CLOSE_rs232);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
        }

        /// <summary>
        /// Per-index error query; the result follows SendAndReceive_MelraTix3's rules.
        /// </summary>
        public StructMsg.SkyException GET_rs232_error(StructMsg.Pwd P, int index)
        {
            Package SendData = CreateCallAPI(P, index, Package.FunctionName.GET_rs232_error);
            object[] oStruct = null;
            var R = SendAndReceive_MelraTix3(SendData, ref oStruct);
            return R;
        }

        /// <summary>
        /// Sends the parameters as the single argument and returns the server's code.
        /// </summary>
        public short CONNECT_cam(StructMsg.Pwd P, StructMsg.Camera_Param R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.CONNECT_cam);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0 && oStruct != null)
                R = (StructMsg.Camera_Param)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Void command: the code from the round trip is not passed on.
        /// </summary>
        public void DISCONNECT_cam(StructMsg.Pwd P)
        {
            Package SendData = CreateCallAPI(P, Package.FunctionName.DISCONNECT_cam);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
        }

        /// <summary>
        /// The answer is the reply's bRet, so a broken link also reads as false.
        /// </summary>
        public bool CHECK_cam_running(StructMsg.Pwd P)
        {
            Package SendData = CreateCallAPI(P, Package.FunctionName.CHECK_cam_running);
            object[] oStruct = null;
            var bRet = SendAndReceive_MelraTix2(SendData, ref oStruct);
            return bRet;
        }

        /// <summary>
        /// Query shape for Camera_Image; on 0 the returned object replaces R.
        /// </summary>
        public short GET_cam_image(StructMsg.Pwd P, ref StructMsg.Camera_Image R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_cam_image);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Camera_Image)oStruct[0];
            return iRet;
        }
        
        /// <summary>
        /// Error query without an index; it returns a new SkyException when the round trip fails.
        /// </summary>
        public StructMsg.SkyException GET_cam_error(StructMsg.Pwd P)
        {
            Package SendData = CreateCallAPI(P, Package.FunctionName.GET_cam_error);
            object[] oStruct = null;
            var R = SendAndReceive_MelraTix3(SendData, ref oStruct);
            return R;
        }

        /// <summary>
        /// Utilization queries follow the usual shape, with the single_time and single_total
        /// variants sharing the Utilization type.
        /// </summary>
        public short GET_utilization_all_today(StructMsg.Pwd P, ref StructMsg.Utilization_Today R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_utilization_all_today);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Utilization_Today)oStruct[0];
            return iRet;
        }

        public short GET_utilization_single_time(StructMsg.Pwd P, ref StructMsg.Utilization R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_utilization_single_time);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Utilization)oStruct[0];
            return iRet;
        }

        public short GET_utilization_single_total(StructMsg.Pwd P, ref StructMsg.Utilization R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_utilization_single_total);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Utilization)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for Utilization_List.
        /// </summary>
        public short GET_utilization_single_list(StructMsg.Pwd P, ref StructMsg.Utilization_List R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_utilization_single_list);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Utilization_List)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Sends R as oStruct[0] and RList as oStruct[1]. On 0 both are replaced from the reply in
        /// those same positions, so a successful reply must carry at least two objects.
        /// </summary>
        public short GET_utilization_single_all(StructMsg.Pwd P, ref StructMsg.Utilization R, ref StructMsg.Utilization_List RList)
        {
            Package SendData = CreateCallAPI(P, R, RList, Package.FunctionName.GET_utilization_single_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
            {
                R = (StructMsg.Utilization)oStruct[0];
                RList = (StructMsg.Utilization_List)oStruct[1];
            }
            return iRet;
        }

        /// <summary>
        /// Maintenance count query; shares total_count with the other counts.
        /// </summary>
        public short GET_maint_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_maint_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Maintenance title, all, time and single queries follow the usual shape.
        /// </summary>
        public short GET_maint_title(StructMsg.Pwd P, ref StructMsg.Maint_Title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_maint_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Maint_Title)oStruct[0];
            return iRet;
        }

        public short GET_maint_all(StructMsg.Pwd P, ref StructMsg.Maint_All R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_maint_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Maint_All)oStruct[0];
            return iRet;
        }

        public short GET_maint_all_time(StructMsg.Pwd P, ref StructMsg.Maint_All_Time R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_maint_all_time);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Maint_All_Time)oStruct[0];
            return iRet;
        }

        public short GET_maint_single(StructMsg.Pwd P, ref StructMsg.Maint_Single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_maint_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Maint_Single)oStruct[0];
            return iRet;
        }

        public short GET_maint_single_time(StructMsg.Pwd P, ref StructMsg.Maint_Single_Time R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_maint_single_time);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Maint_Single_Time)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Sends a new Maint_Single and returns the server's code.
        /// </summary>
        public short ADD_maint_single(StructMsg.Pwd P, StructMsg.Maint_Single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.ADD_maint_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Maint_Single)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Setter shape for an existing maintenance item.
        /// </summary>
        public short SET_maint_single(StructMsg.Pwd P, StructMsg.Maint_Single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_maint_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Delete and zero both send only a Maint_ItemName; they differ only in FunctionName.
        /// </summary>
        public short DEL_maint_single(StructMsg.Pwd P, StructMsg.Maint_ItemName R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.DEL_maint_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Setter shape for an item's use time.
        /// </summary>
        public short SET_maint_single_usetime(StructMsg.Pwd P, StructMsg.Maint_Single_UseTime R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_maint_single_usetime);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short SET_maint_single_zero(StructMsg.Pwd P, StructMsg.Maint_ItemName R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_maint_single_zero);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Tool-management queries mirror the maintenance ones: count, title, all, all_time, single
        /// and single_time.
        /// </summary>
        public short GET_toolmanage_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_toolmanage_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        public short GET_toolmanage_title(StructMsg.Pwd P, ref StructMsg.Toolmanage_Title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_toolmanage_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Toolmanage_Title)oStruct[0];
            return iRet;
        }

        public short GET_toolmanage_all(StructMsg.Pwd P, ref StructMsg.Toolmanage_All R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_toolmanage_all);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Toolmanage_All)oStruct[0];
            return iRet;
        }

        public short GET_toolmanage_all_time(StructMsg.Pwd P, ref StructMsg.Toolmanage_All_Time R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_toolmanage_all_time);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Toolmanage_All_Time)oStruct[0];
            return iRet;
        }

        public short GET_toolmanage_single(StructMsg.Pwd P, ref StructMsg.Toolmanage_Single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_toolmanage_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Toolmanage_Single)oStruct[0];
            return iRet;
        }

        public short GET_toolmanage_single_time(StructMsg.Pwd P, ref StructMsg.Toolmanage_Single_Time R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_toolmanage_single_time);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Toolmanage_Single_Time)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Add, set, delete, cycle time and zero for tool management return only the server's code;
        /// delete and zero send just a Toolmanage_ToolNo.
        /// </summary>
        public short ADD_toolmanage_single(StructMsg.Pwd P, StructMsg.Toolmanage_Single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.ADD_toolmanage_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short SET_toolmanage_single(StructMsg.Pwd P, StructMsg.Toolmanage_Single R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_toolmanage_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short DEL_toolmanage_single(StructMsg.Pwd P, StructMsg.Toolmanage_ToolNo R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.DEL_toolmanage_single);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short SET_toolmanage_single_cycletime(StructMsg.Pwd P, StructMsg.Toolmanage_Single_CycleTime R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_toolmanage_single_cycletime);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        public short SET_toolmanage_single_zero(StructMsg.Pwd P, StructMsg.Toolmanage_ToolNo R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.SET_toolmanage_single_zero);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            return iRet;
        }

        /// <summary>
        /// Operation history count and data follow the usual shape.
        /// </summary>
        public short GET_ophis_count(StructMsg.Pwd P, ref StructMsg.total_count R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_ophis_count);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.total_count)oStruct[0];
            return iRet;
        }

        public short GET_ophis_data(StructMsg.Pwd P, ref StructMsg.OpHis_Data R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_ophis_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.OpHis_Data)oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Diagnosis data comes back as an array in oStruct[0], replacing R on a 0 code.
        /// </summary>
        public short GET_diagnosis_data(StructMsg.Pwd P, ref StructMsg.Diagnosis_Data[] R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_diagnosis_data);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.Diagnosis_Data[])oStruct[0];
            return iRet;
        }

        /// <summary>
        /// Query shape for the PMC title.
        /// </summary>
        public short GET_pmc_title(StructMsg.Pwd P, ref StructMsg.PMC_Title R)
        {
            Package SendData = CreateCallAPI(P, R, Package.FunctionName.GET_pmc_title);
            object[] oStruct = null;
            var iRet = SendAndReceive_MelraTix(SendData, ref oStruct);
            if (iRet == 0)
                R = (StructMsg.PMC_Title)oStruct[0];
            return iRet;
        }
    }
}
