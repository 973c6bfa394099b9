/*
 * Exposes one remote object that performs all controller operations as methods that return short
 * codes from the nested ErrorCode enum and pass data back through out parameters. A probe of a
 * native export decides which kind of remote object is used. When the export is missing, a helper
 * process is started on a free local port and reached through a .NET Remoting TCP proxy; otherwise
 * the object is created in-process for the host. Each public member first evaluates the private
 * IsConnected, which connects lazily and reconnects after the helper exits, then forwards the
 * call.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Threading;
using EvdaNex;
using System.Net.NetworkInformation;

namespace EvdaNex
{
    /// <summary>
    /// One instance serves one controller host, fixed at construction. The connection is opened
    /// lazily by the first member that evaluates IsConnected, not by the constructor, and Close or
    /// Dispose tears it down.
    /// </summary>
    public class EvdaNexCNC : IDisposable
    {
        public const string VER = "1.0.4";
        /// <summary>
        /// The '#' prefix makes the runtime bind this import by export ordinal, not by name.
        /// IsNeedRemoteServer uses only whether that binding succeeds, calling it with a zero
        /// handle.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("OCAPI.dll", EntryPoint = "#1903")]
        static private extern Int32 MULTITCPisHandleExit(IntPtr lpLinkHandle);

        /// <summary>
        /// Stores the host and a timeout of 5000 only; no network or process work happens here.
        /// With an empty host, every member later reports a lost connection, because Connect
        /// refuses to run.
        /// </summary>
        public EvdaNexCNC(string host)
        {
            m_Host = host;
            m_TimeOut = 5000;
        }
        
        /// <summary>
        /// The finalizer runs the same teardown as Dispose, so a helper process left running by an
        /// undisposed instance is killed when the instance is collected.
        /// </summary>
        ~EvdaNexCNC()
        {
            Dispose(false);    
        }
        /// <summary>
        /// Close calls this too. Suppressing finalization afterwards keeps the finalizer from
        /// repeating the teardown.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// m_isDisposed makes the teardown run at most once per instance. The isDisposing flag does
        /// not change what is released.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (m_isDisposed)
            {
                return;
            }
            deinit();
            m_isDisposed = true;
        }
        /// <summary>
        /// The order matters: the remote session is disconnected before the helper process hosting
        /// it is killed. The finally block disposes the object and resets both fields even when
        /// either step throws, so the next IsConnected sees a fully torn-down state: a null object
        /// and a process ID of -1.
        /// </summary>
        private void deinit()
        {
            try
            {
                if (m_RemoteObj != null)
                    m_RemoteObj.DisConnect();

                // A process ID of -1 means there is no helper. In direct mode Connect never sets
                // it, so nothing is killed.
                if (m_ProcessID >= 0)
                    Process.GetProcessById( m_ProcessID ).Kill();
            }
            catch
            {
                // Exceptions from disconnecting or from looking up and killing the process, such
                // as a process that has already exited, are only logged; the finally block still
                // runs.
                LOG("exception at deinit...");
            }
            finally
            {
                if (m_RemoteObj != null && !IsNeedRemoteServer) // a helper's JaldaTo ends with the killed helper
                    m_RemoteObj.Dispose();

                m_RemoteObj = null;
                m_ProcessID = -1;
            }

        }       
        /// <summary>
        /// Starts the helper server with the chosen port as its whole argument list and returns the
        /// new process ID, or -1 if starting fails. The executable is named without a directory.
        /// </summary>
        private int CreateServer(string port)
        {
            try
            {
                Process handle = new Process();
                handle.StartInfo.FileName = "EvdaNexServer.exe";
                // string.Format with no arguments returns the port text unchanged, so a port of
                // 10002 gives the argument list "10002".
                handle.StartInfo.Arguments = string.Format(port);
                handle.StartInfo.CreateNoWindow = true;
                // Exited only fires when EnableRaisingEvents is set. That handler is what lets
                // IsConnected notice that the helper has died.
                handle.EnableRaisingEvents = true;
                handle.Exited += new EventHandler(ProcessExit);
                handle.Start();
                // wait (up to 5 s) until the helper listens, so the first remote call can reach it
                for (int i = 0; i < 50 && !handle.HasExited; i++)
                    try { new System.Net.Sockets.TcpClient("localhost", int.Parse(port)).Close(); break; } catch { Thread.Sleep(100); }
                return handle.Id;
            }
            catch
            {
                LOG("exception at CreateServer...");
                return -1;
            }
        }       
        /// <summary>
        /// Runs when the helper exits and only marks it as gone. The next IsConnected then closes
        /// the old proxy and starts a new helper through Connect.
        /// </summary>
        private void ProcessExit(object sender, EventArgs e)
        {
            m_ProcessID = -1;
        }        
        /// <summary>
        /// True when the native library lacks the probed export, and that selects helper-server
        /// mode everywhere in this class. The native call is repeated on every evaluation. Only
        /// EntryPointNotFoundException is treated as an answer; any other exception from the probe
        /// reaches the caller.
        /// </summary>
        static private bool IsNeedRemoteServer
        {
            get
            {
                try
                {
                    MULTITCPisHandleExit(IntPtr.Zero); return false;
                }
                catch (EntryPointNotFoundException)
                {
                    return true;
                }
            }

        }        
        /// <summary>
        /// Every public member runs this before talking to the controller. Besides reporting, it
        /// can tear down and rebuild the connection. It holds the static m_LockSection, so checks
        /// from all instances, for any host, run one at a time. The local state value only records
        /// how far the body got, for the log line.
        /// </summary>
        private bool IsConnected
        {
            get
            {
                short state = -1;
                lock (m_LockSection)
                {
                    bool isReturn = true;
                    try
                    {
                        // Helper mode: a live helper process counts as connected without asking
                        // the controller. A dead one, marked by ProcessExit setting the ID to -1,
                        // triggers Close and then a fresh Connect, which picks a port again and
                        // starts a new helper.
                        if (IsNeedRemoteServer == true)
                        {
                            if (m_ProcessID < 0)
                            {
                                deinit();
                                isReturn = false;
                            }

                            state = 1;
                            if (isReturn == false)
                            {
                                // Close has just nulled m_RemoteObj and reset the process ID, so
                                // this reconnects whenever a host is set. A Connect result of 0
                                // (NormalTermination) restores true.
                                if (m_ProcessID < 0 && m_RemoteObj == null)
                                {
                                    if (m_Host != "")
                                    {
                                        if (Connect() == 0)
                                            isReturn = true;
                                    }
                                }
                            }
                            state = 2;
                        }
                        else if (m_RemoteObj == null && m_Host != "")
                        {
                            // Direct mode, first use: the in-process object is built and
                            // initialized, and any nonzero code from Connect counts as not
                            // connected.
                            state = 3;

                            if (Connect() != 0)
                                isReturn = false;

                            state = 4;
                        }
                        else
                        {
                            // Direct mode with an existing object: APIInit re-runs the controller
                            // connect on every check, so each public call performs that handshake
                            // first.
                            state = 5;
                            if (APIInit() != 0)
                                isReturn = false;
                            state = 6;
                        }
                        state = 7;
                    }
                    catch (Exception ex)
                    {
                        LOG("exception at IsConnected:" + state.ToString() + "\n" + ex.ToString());
                    }

                    return isReturn;
                }
            }
        }        
        /// <summary>
        /// Creates m_RemoteObj for the current mode and initializes it through APIInit. It returns
        /// 0 on success and SocketError on any failure, and it rejects an empty host or a negative
        /// timeout before doing anything.
        /// </summary>
        private short Connect()
        {
            if (m_Host == "" || m_TimeOut < 0)
            {
                return (short)ErrorCode.SocketError;
            }
            short state = -1;
            try
            {
                if (IsNeedRemoteServer == true)
                {
                    state = 2;
                    IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
                    TcpConnectionInformation[] connections = properties.GetActiveTcpConnections();
                    state = 3;
                    // Scans ports 10000 through 10500 in order, using one connection snapshot
                    // taken before the loop. It keeps the first port that appears as no active
                    // connection's remote port; for example, if 10000 and 10001 are remote ports
                    // of current connections, 10002 is chosen.
                    for (int port = PORT_MIN; port <= PORT_MAX; port++)
                    {
                        bool isPortUse = true;
                        foreach (TcpConnectionInformation tcpInfo in connections)
                        {
                            if (tcpInfo.RemoteEndPoint.Port == port)
                            {
                                isPortUse = false;
                                break;
                            }
                        }
                        if (isPortUse == true)
                        {
                            m_Port = port;
                            break;
                        }
                    }
                    state = 4;
                    try
                    {
                        // The helper is started before the proxy is made. Activator.GetObject only
                        // builds a proxy for the URL and does not contact the server, so the first
                        // real remote call is OCAPIInit inside APIInit.
                        m_ProcessID = CreateServer(m_Port.ToString());
                        m_RemoteObj = (JaldaTo)Activator.GetObject(typeof(EvdaNex.JaldaTo), "tcp://localhost" + ":" + m_Port.ToString() + "/JaldaTo");
                    }
                    catch (Exception ex)
                    {
                        LOG("exception at Connect:" + state.ToString() + "\n" + ex.ToString());
                        // A failure here tears down the partly created helper through Close before
                        // SocketError is reported.
                        Close();
                        return (short)ErrorCode.SocketError;
                    }
                    state = 5;
                }
                else
                {
                    state = 6;
                    try
                    {
                        // Direct mode creates the object in this process with the host and
                        // timeout; no helper process or port is involved.
                        m_RemoteObj = new JaldaTo(m_Host, (UInt32)m_TimeOut);
                    }
                    catch (Exception ex)
                    {
                        LOG("exception at Connect:" + state.ToString() + "\n" + ex.ToString());
                        return (short)ErrorCode.SocketError;                        
                    }
                    state = 7;
                }
                
                state = 8;

                // In helper mode, Close also kills the helper that was just started before
                // SocketError is returned.
                if (m_RemoteObj == null)
                {
                    if (IsNeedRemoteServer == true)
                        Close();

                    return (short)ErrorCode.SocketError;                      
                }

                state = 9;

                // In helper mode a failed handshake also tears the helper down, so the next
                // IsConnected connects again and answers SocketError, as direct mode does.
                short ret = APIInit();
                if (ret != 0 && IsNeedRemoteServer == true)
                    deinit();
                return ret;
            }
            catch (Exception ex)
            {
                LOG("exception at Connect:" + state.ToString() + "\n" + ex.ToString());
                return (short)ErrorCode.SocketError;                  
            }
        }    
        /// <summary>
        /// Performs the controller handshake on the existing remote object and maps its boolean
        /// result to 0 or SocketError. Helper mode passes the host and timeout to OCAPIInit,
        /// because the proxy was obtained without them. Direct mode's object was constructed with
        /// them, so the parameterless Connect is used.
        /// </summary>
        private short APIInit()
        {
            bool isReturn = false;
            try
            {
                if (IsNeedRemoteServer == true)
                    isReturn = m_RemoteObj.OCAPIInit(m_Host, m_TimeOut);
                else
                    isReturn = m_RemoteObj.Connect();
            }
            catch (Exception ex)
            {
                // Any remote or native failure here, including a call on a null m_RemoteObj,
                // becomes SocketError rather than an exception.
                LOG("exception at APIInit\n"+ ex.ToString());
                return (short)ErrorCode.SocketError;  
            }
            return isReturn == true ? (short)ErrorCode.NormalTermination : (short)ErrorCode.SocketError;                  
        }        
        public string Host
        {
            get { return m_Host; }
        }
        /// <summary>
        /// Returns an empty string, not an error code, when no connection can be made.
        /// MainBoardPlatformName follows the same pattern.
        /// </summary>
        public string SeriesNo
        {
            get
            {
                if (IsConnected == false)
                    return "";
                return m_RemoteObj.SeriesNo;
            }
        }        
        /// <summary>
        /// Same as Dispose: it disconnects, disposes the remote object, kills any helper and marks
        /// the instance disposed. IsConnected also calls it internally when the helper has exited,
        /// just before reconnecting.
        /// </summary>
        public void Close()
        {
            Dispose();
        }
        /// <summary>
        /// Stricter than the private IsConnected property. After that check, which may reconnect,
        /// it asks the remote object to confirm the controller link, passing the host and timeout
        /// only in helper mode.
        /// </summary>
        public bool isConnected()
        {
            if (IsConnected == false)
                return false;
            if (m_Host == "" || m_TimeOut < 0)
            {
                return false;
            }
            if (IsNeedRemoteServer == true)
                return m_RemoteObj.IsConnected(m_Host, m_TimeOut);
            return m_RemoteObj.IsConnected();
        }
        public string MainBoardPlatformName
        {
            get
            {
                if (IsConnected == false)
                    return "";
                return m_RemoteObj.MainBoardPlatformName;
            }
        }
        /// <summary>
        /// Returns false both when disconnected and when the remote object reports no USB device,
        /// so the two cases look the same to the caller.
        /// </summary>
        public bool isUSBExist()
        {
            if (IsConnected == false)
                return false;
            return m_RemoteObj.IsUSBExist();
        }
        /// <summary>
        /// The out value stays 0 when disconnected; otherwise the remote object's status code is
        /// returned unchanged.
        /// </summary>
        public short READ_CncFreeSpace(out long CncFreeSpace)
        {
            CncFreeSpace = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
                return (short)ErrorCode.SocketError;
                  
            return m_RemoteObj.GetCncFreeSpace(out CncFreeSpace);
        }
        /// <summary>
        /// Queries free space for the remote path "\DiskC". The result code comes straight from
        /// GetDiskFreeSpace.
        /// </summary>
        public short READ_diskCFreeSpace(out long DiskC_FreeSpace)
        {
            DiskC_FreeSpace = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
                return (short)ErrorCode.SocketError;
                  

            return m_RemoteObj.GetDiskFreeSpace( "\\DiskC", out DiskC_FreeSpace);
        }
        //讀取是否使用時間到期, 及可使用時間
        public short READ_useTime(out string Status, out string TimeStart, out string TimeExpire, out int TimeRemain)
        {
            // Holds the reader lock for the whole read, and every exit path, including the catch,
            // releases it once. Status comes from translating TimeStatus. A translation equal to
            // "error" is reported as VersionMismach, and so is any exception.
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);
            
            Status = "";
            TimeStart = "";
            TimeExpire = "";
            TimeRemain = 0;
            try
            {
                //若斷線, 則回應斷線錯誤, 並離開函式
                if (IsConnected == false)
                {
                    m_rwLock.ReleaseReaderLock();
                    return (short)ErrorCode.SocketError;
                }
                   

                int timeStatus = m_RemoteObj.TimeStatus;
                Status = m_RemoteObj.GetStatusMeaning(timeStatus);
                if (Status.Trim().Equals("error"))
                {
                    m_rwLock.ReleaseReaderLock();
                    return (short)ErrorCode.VersionMismach;
                }
                int iTimeRemain = m_RemoteObj.TimeRemain;
                int iTimeSet = m_RemoteObj.TimeSet;
                int iTimeStart = m_RemoteObj.TimeStart;

                // The three sentinel values 0, -1 and 0x0FFFFFFF all yield "0". For any other
                // value, the end date is computed from the start and set values. TimeStart is
                // converted in every case.
                if (iTimeSet == 0 || iTimeSet == -1 || iTimeSet == 0x0FFFFFFF)
                {
                    TimeExpire = "0";     //無期限
                }
                else
                {
                    TimeExpire = m_RemoteObj.GetEndDate(iTimeStart, iTimeSet);
                }
                TimeStart = m_RemoteObj.GetLongToDate(iTimeStart);
                TimeRemain = iTimeRemain;
            }
            catch
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.VersionMismach;   
            }
   
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }        
        public short READ_remoteTime(out DateTime remoteTime)
        {
            // remoteTime starts as the local clock, so on SocketError the caller gets this
            // machine's time, not a controller time.
            remoteTime = DateTime.Now;
            // 若對於遠端機器寫入指令之間, NC 有讀取 mem card 資料, 則必須等遠端機器重設完畢
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

           
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
              
            
            short ret = m_RemoteObj.GetRemoteSysTime(out remoteTime);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// Date and time are written by two separate calls, this one and WRITE_remoteTime. Both
        /// take the same reader lock as the reads, so they do not exclude concurrent reads.
        /// </summary>
        public short WRITE_remoteDate(int Year, int Month, int Day)
        {
            // 若對於遠端機器寫入指令之間, NC 有讀取 mem card 資料, 則必須等遠端機器重設完畢
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                 
            
            short ret = m_RemoteObj.SetRemoteDate(Year,Month, Day);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        public short WRITE_remoteTime(int Hour, int Minute, int Second)
        {
            // 若對於遠端機器寫入指令之間, NC 有讀取 mem card 資料, 則必須等遠端機器重設完畢
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            
            short ret = m_RemoteObj.SetRemoteTime(Hour, Minute, Second);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// Fills six controller descriptions from remote properties. On SocketError the reference
        /// outputs stay null and the counts stay 0.
        /// </summary>
        public short READ_information(out short Axes, out string CncType, out short MaxAxes, out string Series, 
            out string Nc_Ver, out string[] AxisName)
        {
            // 若對於遠端機器寫入指令之間, NC 有讀取 mem card 資料, 則必須等遠端機器重設完畢
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);


            Axes = 0;
            CncType = null;
            MaxAxes = 0;
            Series = null;
            Nc_Ver = null;
            AxisName = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }

            try
            {
                // Each property is a separate remote read, so the six values are not taken as one
                // atomic snapshot.
                Axes = m_RemoteObj.EnableAxes;
                CncType = m_RemoteObj.CncModel;
                MaxAxes = m_RemoteObj.MaxAxes;
                Series = m_RemoteObj.MachineType;
                Nc_Ver = m_RemoteObj.CNCVer;
                AxisName = m_RemoteObj.SupportAxisName;
            }
            catch (Exception ex)
            {
                LOG("exception at READ_information... \n" + ex.ToString());
                return (int)ErrorCode.ErrorStop;
            }

             
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Combines remote status properties with one PLC C-bit read. Status, Alarm and EMG default
        /// to "****". Alarm becomes "ALARM" only when an alarm exists, and EMG becomes "EMG" only
        /// when the first returned byte is 0xFF.
        /// </summary>
        public short READ_status(out string MainProg, out string CurProg, out int CurSeq, out string Mode, 
            out string Status, out string Alarm, out string EMG)
        {
            // 若對於遠端機器寫入指令之間, NC 有讀取 mem card 資料, 則必須等遠端機器重設完畢
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            
            MainProg = null;
            CurProg = null;
            CurSeq = 0;
            Mode = null;
            Status = "****";
            Alarm = "****";
            EMG = "****";
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                
            
            try
            {
                MainProg = m_RemoteObj.MainProg;
                CurProg = m_RemoteObj.CurProg;
                CurSeq = m_RemoteObj.CurSeq;
                Mode = m_RemoteObj.Mode;
                Status = m_RemoteObj.Status;
                if (m_RemoteObj.IsAlarmExist)
                    Alarm = "ALARM";

            }
            catch (Exception ex)
            {
                // Returning an int constant from a short method compiles because the constant
                // value, 16, fits in short.
                LOG("exception at READ_status... \n" + ex.ToString());
                m_rwLock.ReleaseReaderLock();
                return (int)ErrorCode.ErrorStop;
            }


            byte[] PlcData = null;
            // 讀取PLC中的外部急停燈號
            short rc = READ_plc_cbit(36, 36, out PlcData);
            if (rc != (short)ErrorCode.NormalTermination)
            {
                m_rwLock.ReleaseReaderLock();
                return rc;
            }

            // A successful read that brings back no data is reported as CNCBusy.
            if (PlcData == null)
            {
                m_rwLock.ReleaseReaderLock();
                return (int)ErrorCode.CNCBusy;
            }

            if (PlcData[0] == 0xFF)
            {
                EMG = "EMG";
            }
            
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Unlike most reads here, it takes no reader lock. The outputs come from seven separate
        /// remote property reads.
        /// </summary>
        public short READ_position(out string[] AxisName, out short DecPoint, out string[] Unit, out float[] Mach, 
            out float[] Abs, out float[] Rel, out float[] Dist)
        {
            AxisName = null;
            DecPoint = 0;
            Unit = null;
            Mach = null;
            Abs = null;
            Rel = null;
            Dist = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            try
            {
                AxisName = m_RemoteObj.SupportAxisName;
                DecPoint = m_RemoteObj.DecPoint;
                Unit = m_RemoteObj.Unit;
                Mach = m_RemoteObj.MachineCoordinate;
                Abs = m_RemoteObj.AbsoluteCoordinate;
                Rel = m_RemoteObj.RelativeCoordinate;
                Dist = m_RemoteObj.DistanceCoordinate;
            }
            catch (Exception ex)
            {
                LOG("exception at READ_position... \n" + ex.ToString());
                return (int)ErrorCode.ErrorStop;
            }

            return (short)ErrorCode.NormalTermination;
        }     
        /// <summary>
        /// Sets a relative position for the named axis and returns SetRelativPosition's code
        /// unchanged.
        /// </summary>
        public short WRITE_relpos(string AxisName, double PosValue)
        {
            // 若對於遠端機器寫入指令之間, NC 有讀取 mem card 資料, 則必須等遠端機器重設完畢
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            
            short ret = m_RemoteObj.SetRelativPosition(AxisName, PosValue);

            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// Builds modal G-code strings from system variables in group 1. Any nonzero code from a
        /// read ends the method with that code, leaving GData null and discarding the codes
        /// gathered so far.
        /// </summary>
        public short READ_gcode(out string[] GData)
        {
            GData = null;
            try
            {
                List<string> gCodes = new List<string>();
                //若斷線, 則回應斷線錯誤, 並離開函式
                if (IsConnected == false)
                {
                    return (short)ErrorCode.SocketError;
                }

                double[] SystemVariable = null;
                //Model
                short rc = READ_system_variable(1, 1000, 1028, out SystemVariable);
                if (rc != 0)
                {
                    return rc;
                }

                if (SystemVariable != null)
                {
                    for (int i = 0; i < SystemVariable.Length; i = i + 2)
                    {
                        gCodes.Add("G" + ((int)SystemVariable[i]).ToString("00"));
                    }
                }

                // One value decides the work-coordinate code. Up to 6, it is added to 54, so 0
                // gives "G54" and 5 gives "G59". Above 6 it follows "G54P", so 7 gives "G54P7".
                rc = READ_system_variable(1, 1040, 1040, out SystemVariable);
                if (rc != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    if (SystemVariable[0] <= 6)
                    {
                        gCodes.Add("G" + (54+(int)SystemVariable[0]).ToString());

                    }
                    else
                    {
                        gCodes.Add("G54P" + ((int)SystemVariable[0]).ToString());
                    }
                }

                // GData stays null when nothing was collected, not an empty array.
                if (gCodes.Count > 0)
                {
                    GData = new string[gCodes.Count];
                    gCodes.CopyTo(GData);
                }

                return (short)ErrorCode.NormalTermination;

            }
            catch (Exception ex)
            {
                LOG("exception at READ_gcode... \n" + ex.ToString());
                return (int)ErrorCode.ErrorStop;
            }
        }        
        /// <summary>
        /// Reads one system variable per code, each through its own locked call, and truncates it
        /// to int, so 12.0 gives 12. An error ends the method at once, leaving the codes read
        /// earlier filled in and the rest at 0.
        /// </summary>
        public short READ_othercode(out int HCode, out int DCode, out int TCode, out int MCode, out int FCode, 
            out int SCode)
        {
            HCode = 0;
            DCode = 0;
            TCode = 0;
            MCode = 0;
            FCode = 0;
            SCode = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            try
            {
                //SystemVariable 
                double[] SystemVariable = null;
                short rc = 0;
                if ((rc = READ_system_variable(1, 1030, 1030, out SystemVariable)) != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    DCode = (int)SystemVariable[0];
                }

                if ((rc = READ_system_variable(1, 1032, 1032, out SystemVariable)) != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    HCode = (int)SystemVariable[0];
                }

                //S
                if ((rc = READ_system_variable(1, 1034, 1034, out SystemVariable)) != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    SCode = (int)SystemVariable[0];
                }

                //T
                if ((rc = READ_system_variable(1, 1036, 1036, out SystemVariable)) != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    TCode = (int)SystemVariable[0];
                }

                //M
                if ((rc = READ_system_variable(1, 1038, 1038, out SystemVariable)) != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    MCode = (int)SystemVariable[0];
                }

                //F
                if ((rc = READ_system_variable(1, 1046, 1046, out SystemVariable)) != 0)
                {
                    return rc;
                }
                if (SystemVariable != null)
                {
                    FCode = (int)SystemVariable[0];
                }

                return (short)ErrorCode.NormalTermination;
            }
            catch (Exception ex)
            {
                LOG("exception at READ_othercode... \n" + ex.ToString());
                return (int)ErrorCode.ErrorStop;
            }
        }        
        /// <summary>
        /// Makes four separate remote reads of override and actual values; no reader lock is taken.
        /// </summary>
        public short READ_spindle(out float OvFeed, out float OvSpindle, out float ActFeed, out int ActSpindle)
        {
            OvFeed = 0;
            OvSpindle = 0;
            ActFeed = 0;
            ActSpindle = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            try
            {

                OvFeed = m_RemoteObj.FeedrateOverride;
                OvSpindle = m_RemoteObj.SpindleOverride;
                ActFeed = m_RemoteObj.FeedrateActual;
                ActSpindle = m_RemoteObj.SpindleActual;

                return (short)ErrorCode.NormalTermination;

            }
            catch (Exception ex)
            {
                LOG("exception at READ_spindle... \n" + ex.ToString());
                return (int)ErrorCode.ErrorStop;
            }
        }       
        public short READ_time(out int PowerOnTime, out int AccumulateCuttingTime, out int CuttingTimePerCycle,
            out int WorkTime)
        {
            // Reads four time counters under the reader lock, as separate remote calls. The
            // outputs stay 0 when disconnected.
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PowerOnTime = 0;
            AccumulateCuttingTime = 0;
            CuttingTimePerCycle = 0;
            WorkTime = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            
            PowerOnTime = m_RemoteObj.PowerOnTime;
            AccumulateCuttingTime = m_RemoteObj.AccumulateCuttingTime;
            CuttingTimePerCycle = m_RemoteObj.CuttingTimePerCycle;
            WorkTime = m_RemoteObj.WorkTime;
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }        
        public short READ_part_count(out int part_count, out int require_part_count, out int total_part_count)
        {
            // Reads three counters under the reader lock, each as a separate remote call.
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            part_count = 0;
            require_part_count = 0;
            total_part_count = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }

            part_count = m_RemoteObj.PartCount;
            require_part_count = m_RemoteObj.RequirePartCount;
            total_part_count = m_RemoteObj.TotalPartCount;
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;       
        }        
        /// <summary>
        /// Passes the destination path straight to DownloadWorkRecord and returns its code.
        /// </summary>
        public short DOWNLOAD_work_record(string Destination)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short ret = m_RemoteObj.DownloadWorkRecord(Destination);
            return ret;
        }        
        /// <summary>
        /// IsAlarm and the pending list come from two separate remote reads. The reader lock is
        /// released inside the try on success and in the catch on failure, so each path releases it
        /// once.
        /// </summary>
        public short READ_alm_current(out bool IsAlarm, out string[] AlmMsg, out DateTime[] AlmTime)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            IsAlarm = false;
            AlmMsg = null;
            AlmTime = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }

            try
            {
                IsAlarm = m_RemoteObj.IsAlarmExist;
                m_RemoteObj.GetPendingAlarm(out AlmMsg, out AlmTime);
                m_rwLock.ReleaseReaderLock();
            }
            catch (Exception ex)
            {
                LOG("exception at READ_alm_current... \n" + ex.ToString());
                m_rwLock.ReleaseReaderLock();
                return (int)ErrorCode.ErrorStop;
            }
             
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Uses the same lock handling as READ_alm_current. AlmMsg and AlmTime are filled together
        /// by GetHistoryAlarm.
        /// </summary>
        public short READ_alm_history(out string[] AlmMsg, out DateTime[] AlmTime)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            AlmMsg = null;
            AlmTime = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }

            try
            {
                m_RemoteObj.GetHistoryAlarm(out AlmMsg, out AlmTime);
                m_rwLock.ReleaseReaderLock();
            }
            catch (Exception ex)
            {
                LOG("exception at READ_alm_history... \n" + ex.ToString());
                m_rwLock.ReleaseReaderLock();
                return (int)ErrorCode.ErrorStop;
            }

            return (short)ErrorCode.NormalTermination;
        }      
        /// <summary>
        /// Returns the same axis-name list that READ_information gives as AxisName.
        /// </summary>
        public short READ_work_coord_axis(out string[] WorkCoordTitle)
        {
            WorkCoordTitle = null;
            
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            WorkCoordTitle = m_RemoteObj.SupportAxisName;
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Reads the whole table as the inclusive range 0 to count minus 1; six coordinate sets,
        /// for example, give the range 0 to 5. The names and the data come from two separate remote
        /// calls.
        /// </summary>
        public short READ_work_coord_all(out string[] CoordName, out float[][] WorkCoord)
        {
            CoordName = null;
            WorkCoord = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            
            CoordName = m_RemoteObj.GetWorkPieceName(0, m_RemoteObj.GetWorkPieceCount - 1);
            WorkCoord = m_RemoteObj.GetWorkPieceData(0, m_RemoteObj.GetWorkPieceCount - 1);
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// The inclusive start and end are passed through unchanged to both the name call and the
        /// data call.
        /// </summary>
        public short READ_work_coord_scope(int StartNumber, int EndNumber, out string[] CoordName, out float[][] WorkCoord)
        {
            CoordName = null;
            WorkCoord = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            
            CoordName = m_RemoteObj.GetWorkPieceName(StartNumber, EndNumber);
            WorkCoord = m_RemoteObj.GetWorkPieceData(StartNumber, EndNumber);
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Resolves the name to an index first. A negative index is reported as SocketError, the
        /// same code as a lost connection.
        /// </summary>
        public short READ_work_coord_single(string CoordName, out float[] WorkCoord)
        {
            WorkCoord = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            int ID = m_RemoteObj.GetWorkPieceIDFromName(CoordName);
            if (ID >= 0)
            {
                WorkCoord = m_RemoteObj.GetWorkPieceData(ID);
                return (short)ErrorCode.NormalTermination;   
            }

            return (short)ErrorCode.SocketError;
        }        
        /// <summary>
        /// Both coordinate writes call SetWorkPiece, and the argument types choose the overload.
        /// This one takes parallel name and data arrays.
        /// </summary>
        public short WRITE_work_coord_all(string[] CoordName, float[][] WorkCoord)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                
            
            short ret = m_RemoteObj.SetWorkPiece(CoordName, WorkCoord);
            return ret;
        }        
        public short WRITE_work_coord_single(string CoordName, float[] WorkCoord)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            
            short ret = m_RemoteObj.SetWorkPiece(CoordName, WorkCoord);
            return ret;
        }        
        /// <summary>
        /// Returns the same count that READ_work_coord_all uses to build its range.
        /// </summary>
        public short READ_work_coord_count(out short Count)
        {
            Count = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            Count = m_RemoteObj.GetWorkPieceCount;
            return (short)ErrorCode.NormalTermination;
        }       
        /// <summary>
        /// Macro numbers and values come from two separate remote calls and are returned as they
        /// arrive.
        /// </summary>
        public short READ_macro_all(out int[] MacroNumber, out double[] MacroData)
        {
            MacroNumber = null;
            MacroData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            MacroNumber = m_RemoteObj.GetAllMacroNumber();
            MacroData = m_RemoteObj.GetAllMacroData();

            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// The inclusive range is passed through, and GetMacroInfo fills both arrays and supplies
        /// the result code.
        /// </summary>
        public short READ_macro_scope(int StartNumber, int EndNumber, out int[] MacroNumber, out double[] MacroData)
        {
            MacroNumber = null;
            MacroData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short ret = m_RemoteObj.GetMacroInfo(StartNumber, EndNumber, out MacroNumber, out MacroData);
            return ret;
        }        
        public short READ_macro_single(int MacroNumber, out double MacroData)
        {
            MacroData = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            short ret = m_RemoteObj.GetMacroData(MacroNumber, out MacroData);
            return ret;
        }        
        /// <summary>
        /// Returns the GetMacroScope property as a jagged int array. Success is reported whenever
        /// the connection check passes.
        /// </summary>
        public short READ_macro_variable(out int[][] Variable)
        {
            Variable = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            Variable = m_RemoteObj.GetMacroScope;
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Writes parallel arrays of macro numbers and values through SetMacroData.
        /// WRITE_macro_single uses the scalar overload of the same method.
        /// </summary>
        public short WRITE_macro_all(int[] MacroNumber, double[] MacroData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }


            short ret = m_RemoteObj.SetMacroData(MacroNumber, MacroData);
            return ret;
        }        
        public short WRITE_macro_single(int MacroNumber, double MacroData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            short ret = m_RemoteObj.SetMacroData(MacroNumber, MacroData);
            return ret;
        }        
        public short READ_param_max(out int MaxNumber)
        {
            // Parameter reads hold the reader lock; the parameter write below does not.
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            MaxNumber = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            

            MaxNumber = m_RemoteObj.GetParamMax();
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// The range is inclusive. The array is the remote method's return value, so
        /// NormalTermination is reported whenever the connection check passes.
        /// </summary>
        public short READ_param_data(int ParamStart, int ParamEnd, out int[] ParamData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            ParamData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                 
            

            ParamData = m_RemoteObj.GetParamData(ParamStart, ParamEnd);
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }       
        /// <summary>
        /// Fills five outputs through ref parameters, with count set on the remote side.
        /// NormalTermination is reported whenever the connection check passes.
        /// </summary>
        public short READ_param_schema(out int[] index, out int[] value, out string[] context, out string[] bound, 
            out int count)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            index = null;
            value = null;
            context = null;
            bound = null;
            count = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                   

            m_RemoteObj.GetParamSchema(out index, out value, out context, out bound, out count);
            m_rwLock.ReleaseReaderLock();
            return (short)ErrorCode.NormalTermination;
        }       
        public short WRITE_param_single(int ParamID, int val)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }


            short ret = m_RemoteObj.SetParam(ParamID, val);
            return ret;
        }        
        /// <summary>
        /// All PLC bit reads share one shape. The outputs start null, the reader lock spans the
        /// connection check and the remote call, and the remote code is returned unchanged.
        /// READ_plc_addr maps the area letters I, O, C, S and A to these five methods.
        /// </summary>
        public short READ_plc_ibit(int PlcStart, int PlcEnd, out byte[] PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret = m_RemoteObj.GetPLCIBit(PlcStart, PlcEnd, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        public short READ_plc_obit(int PlcStart, int PlcEnd, out byte[] PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  


            short ret = m_RemoteObj.GetPLCOBit(PlcStart, PlcEnd, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        public short READ_plc_cbit(int PlcStart, int PlcEnd, out byte[] PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                 
            

            short ret = m_RemoteObj.GetPLCCBit(PlcStart, PlcEnd, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        public short READ_plc_sbit(int PlcStart, int PlcEnd, out byte[] PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret = m_RemoteObj.GetPLCSBit(PlcStart, PlcEnd, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        public short READ_plc_abit(int PlcStart, int PlcEnd, out byte[] PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret = m_RemoteObj.GetPLCABit(PlcStart, PlcEnd, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// The range form returns ints over an inclusive range; the overload below reads one
        /// address as text.
        /// </summary>
        public short READ_plc_register(int PlcStart, int PlcEnd, out int[] PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                    
            

            short ret = m_RemoteObj.GetPLCRegiter(PlcStart, PlcEnd, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        public short READ_plc_register(int Raddress, out string PlcData)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                   

            short ret = m_RemoteObj.GetPLCRegiter(Raddress, out PlcData);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }       
        /// <summary>
        /// Timer values, settings and states come back as three parallel arrays over the inclusive
        /// range.
        /// </summary>
        public short READ_plc_timer(int PlcStart, int PlcEnd, out int[] PlcTimerValue, out int[] PlcTimerSetting,
            out short[] PlcTimerState)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcTimerValue = null;
            PlcTimerSetting = null;
            PlcTimerState = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret = m_RemoteObj.GetPLCTimer(PlcStart, PlcEnd, out PlcTimerValue, out PlcTimerSetting, 
                out PlcTimerState);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// Counters follow the same three-array shape as the timers, with values, settings and
        /// states.
        /// </summary>
        public short READ_plc_counter(int PlcStart, int PlcEnd, out int[] PlcCounterValue, out int[] PlcCounterSetting,
            out short[] PlcCounterState)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            PlcCounterValue = null;
            PlcCounterSetting = null;
            PlcCounterState = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret = m_RemoteObj.GetPLCCounter(PlcStart, PlcEnd, out PlcCounterValue, out PlcCounterSetting,
                out PlcCounterState);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }      
        /// <summary>
        /// PLC writes take no reader lock. Only the areas I, C, S and R have write methods, which
        /// matches the cases in WRITE_plc_addr.
        /// </summary>
        public short WRITE_plc_ibit(int PlcStart, int PlcEnd, byte[] PlcData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            short ret = m_RemoteObj.SetPLCIBit(PlcStart, PlcEnd, PlcData);
            return ret;
        }  
        public short WRITE_plc_cbit(int PlcStart, int PlcEnd, byte[] PlcData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret = m_RemoteObj.SetPLCCBit(PlcStart, PlcEnd, PlcData);
            return ret;
        }        
        public short WRITE_plc_sbit(int PlcStart, int PlcEnd, byte[] PlcData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            

            short ret =  m_RemoteObj.SetPLCSBit(PlcStart, PlcEnd, PlcData);
            return ret;
        }        
        public short WRITE_plc_register(int PlcStart, int PlcEnd, int[] PlcData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                 
            

            short ret = m_RemoteObj.SetPLCRegister(PlcStart, PlcEnd, PlcData);
            return ret;
        }      
        /// <summary>
        /// A negative type from GetPLCType is an error code and is returned as is; zero or above is
        /// the area type.
        /// </summary>
        public short READ_plc_type(string Addr, out short PlcType)
        {
            PlcType = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short type = m_RemoteObj.GetPLCType(Addr);
            if (type < 0)
                return type;

            PlcType = type;
            return (short)ErrorCode.NormalTermination;
        }
        public short READ_plc_type2(string Addr, out short PlcType, out int PlcStart, out int PlcEnd)
        {
            PlcType = 0;
            PlcStart = 0;
            PlcEnd = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short type = m_RemoteObj.GetPLCType(Addr);
            if (type < 0)
                return type;
            PlcType = type;
            switch (Addr.ToUpper())
            {
                case "I": 
                case "O": PlcEnd = 255; break;
                case "C": 
                case "S": 
                case "A": PlcEnd = 511; break;
                case "R": PlcEnd = 65535; break;
            }

            return (short)ErrorCode.NormalTermination;
        }
        /// <summary>
        /// Dispatches on the exact upper-case letter, unlike READ_plc_type2's case-insensitive
        /// match, so a lower-case letter that GetPLCType accepts still ends in ErrorData. Bit areas
        /// fill PlcDataB and R fills PlcDataI; PlcDataS stays null.
        /// </summary>
        public short READ_plc_addr(string Addr, int PlcStart, int PlcEnd, out short PlcType, out byte[] PlcDataB,
            out short[] PlcDataS, out int[] PlcDataI)
        {
            PlcType = 0;
            PlcDataB = null;
            PlcDataS = null;
            PlcDataI = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short type = m_RemoteObj.GetPLCType(Addr);
            if (type < 0)
                return type;
            PlcType = type;
            short ret = 0;
            switch (Addr)
            {
                case "I": ret = READ_plc_ibit(PlcStart, PlcEnd, out PlcDataB); break;
                case "O": ret = READ_plc_obit(PlcStart, PlcEnd, out PlcDataB); break;
                case "C": ret = READ_plc_cbit(PlcStart, PlcEnd, out PlcDataB); break;
                case "S": ret = READ_plc_sbit(PlcStart, PlcEnd, out PlcDataB); break;
                case "A": ret = READ_plc_abit(PlcStart, PlcEnd, out PlcDataB); break;
                case "R": ret = READ_plc_register(PlcStart, PlcEnd, out PlcDataI); break;
                default: return (short)ErrorCode.ErrorData;
            }
            return ret;
        }
        /// <summary>
        /// Writes only after GetPLCType agrees with the caller's PlcType. O and A have no write
        /// case, so they yield ErrorData, as does any other letter.
        /// </summary>
        public short WRITE_plc_addr(string Addr, int PlcStart, int PlcEnd, short PlcType, byte[] PlcDataB, 
            short[] PlcDataS, int[] PlcDataI)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short type = m_RemoteObj.GetPLCType(Addr);
            if (type < 0 || type != PlcType)
                return type < 0 ? type : (short)ErrorCode.ErrorDataAttribute;
            short ret = 0;
            switch (Addr)
            {
                case "I": ret = WRITE_plc_ibit(PlcStart, PlcEnd, PlcDataB); break;
                case "C": ret = WRITE_plc_cbit(PlcStart, PlcEnd, PlcDataB); break;
                case "S": ret = WRITE_plc_sbit(PlcStart, PlcEnd, PlcDataB); break;
                case "R": ret = WRITE_plc_register(PlcStart, PlcEnd, PlcDataI); break;
                default: return (short)ErrorCode.ErrorData;
            }
            return ret;
        }
        /// <summary>
        /// Reads the version string directly. It is null only when disconnected.
        /// </summary>
        public short READ_plc_ver(out string Version)
        {
            Version = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            Version = m_RemoteObj.GetPLCVersion();
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Passes the destination path to DownloadLadderFile and returns its code.
        /// </summary>
        public short DOWNLOAD_plc_ladder(string Destination)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                 

            short ret = m_RemoteObj.DownloadLadderFile(Destination);
            return ret;
        }        
        public short READ_debug_variable(int DebugStart, int DebugEnd, out int[] DebugVariable)
        {
            // Reads debug variables over an inclusive range while holding the reader lock.
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            DebugVariable = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                   

            short ret = m_RemoteObj.GetDebugVar(DebugStart, DebugEnd, out DebugVariable);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// Used by READ_gcode and READ_othercode. SystemID is passed through with an inclusive
        /// range, so 1000 to 1028 returns 29 values.
        /// </summary>
        public short READ_system_variable(int SystemID, int SystemStart, int SystemEnd, out double[] SystemVariable)
        {
            m_rwLock.AcquireReaderLock(TIMEOUT_READ);

            SystemVariable = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                m_rwLock.ReleaseReaderLock();
                return (short)ErrorCode.SocketError;
            }
                  

            short ret = m_RemoteObj.GetSystemVar(SystemID, SystemStart, SystemEnd, out SystemVariable);
            m_rwLock.ReleaseReaderLock();
            return ret;
        }        
        /// <summary>
        /// The offset title, count, all and scope reads take no reader lock and return the remote
        /// code unchanged.
        /// </summary>
        public short READ_offset_title(out string[] OffsetTitle)
        {
            OffsetTitle = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short ret = m_RemoteObj.GetToolOffsetTitle(out  OffsetTitle);
            return ret;
        }       
        public short READ_offset_count(out short Count)
        {
            Count = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
    
            short ret = m_RemoteObj.GetToolOffsetCount(out Count);
            return ret;
        }        
        public short READ_offset_all(out double[][] OffsetData)
        {
            OffsetData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
               

            short ret = m_RemoteObj.GetToolOffsetAllData(out  OffsetData);
            return ret;
        }        
        public short READ_offset_scope(short StartNumber, short EndNumber, out double[][] OffsetData)
        {
            OffsetData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short ret = m_RemoteObj.GetToolOffsetData(StartNumber, EndNumber, out OffsetData);
            return ret;
        }        
        /// <summary>
        /// Reads a one-row range and copies that row into a new array. The output stays null unless
        /// the code is 0 and a table came back.
        /// </summary>
        public short READ_offset_single(short ofNumber, out double[] OffsetData)
        {
            OffsetData = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            double[][] tmp = null;
            short ret = m_RemoteObj.GetToolOffsetData(ofNumber, ofNumber, out tmp);
            if (ret == 0 && tmp != null)
            {
                OffsetData = new double[tmp[0].Length];
                tmp[0].CopyTo(OffsetData, 0);
            }
            return ret;
        }        
        /// <summary>
        /// Writes rows 0 to Length minus 1, so 200 rows give the range 0 to 199. The end is cast to
        /// short, so more than 32768 rows wrap; 40000 rows, for example, give -25537.
        /// </summary>
        public short WRITE_offset_all(double[][] OffsetData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
               

            short ret = m_RemoteObj.SetToolOffsetData(1, (short)OffsetData.Length, OffsetData);
            return ret;
        }        
        /// <summary>
        /// Wraps the single row in a one-row jagged array so the range write, with start equal to
        /// end, covers only ofNumber. The caller's array is copied, not passed.
        /// </summary>
        public short WRITE_offset_single(short ofNumber, double[] OffsetData)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            double[][] buf = new double[1][];
            buf[0] = new double[OffsetData.Length];
            OffsetData.CopyTo(buf[0], 0);
            short ret = m_RemoteObj.SetToolOffsetData(ofNumber, ofNumber, buf);
            return ret;
        }      
        /// <summary>
        /// count is ref, so its value goes in to the remote call. It is set to 0 only on
        /// disconnect, and success is reported whenever the connection check passes.
        /// </summary>
        public short READ_nc_OPLog(out string[] OPLog, ref int count)
        {
            OPLog = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                count = 0;
                return (short)ErrorCode.SocketError;
            }

            m_RemoteObj.READ_nc_OPLog(out OPLog, ref count);
            return (short)ErrorCode.NormalTermination;
            
        }      
        /// <summary>
        /// Assigns the main program by name and reports NormalTermination whenever the connection
        /// check passes.
        /// </summary>
        public short WRITE_nc_main(string NcName)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            m_RemoteObj.AssignMainProgram(NcName);
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Sends the file under the name "Software." plus its file name, so C:\pkg\app.bin becomes
        /// Software.app.bin. Combining with an empty path returns the name unchanged.
        /// </summary>
        public short UPLOAD_software(string Source)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
               
            
            string Filename = "Software." + Path.GetFileName(Source);
            short ret = m_RemoteObj.UploadSoftware(Source, Path.Combine("", Filename));
            return ret;
        }        
        /// <summary>
        /// The remote destination is Tmp\Ladder plus the source file name, so C:\ladder\main.lad
        /// becomes Tmp\Ladder\main.lad.
        /// </summary>
        public short UPLOAD_plc_file(string Source)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short ret = m_RemoteObj.UploadPlcFile(Source, Path.Combine("Tmp\\Ladder", Path.GetFileName(Source)));
            return ret;
        }        
        /// <summary>
        /// The remote destination is Tmp\Parameter plus the source file name; the directory part of
        /// Source is dropped.
        /// </summary>
        public short UPLOAD_param_file(string Source)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   

            string Filename = Path.GetFileName(Source);
            short ret = m_RemoteObj.UploadParamFile(Source, Path.Combine("Tmp\\Parameter", Filename));
            return ret;
        }       
        /// <summary>
        /// Reads CurrentLineNo as the block pointer. It stays 0 when disconnected.
        /// </summary>
        public short READ_nc_pointer(out int BlkPointer)
        {
            BlkPointer = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  

            BlkPointer = m_RemoteObj.CurrentLineNo;
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Block stays an empty string when disconnected.
        /// </summary>
        public short READ_nc_current_block(out string Block)
        {
            Block = "";
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                 

            Block = m_RemoteObj.CurrentBlock;
            return (short)ErrorCode.NormalTermination;
        }        
        public short READ_nc_freespace(out long FreeSpace)
        {
            FreeSpace = 0;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            
            FreeSpace = m_RemoteObj.NcFreeSpace;
            return (short)ErrorCode.NormalTermination;
        }        
        /// <summary>
        /// Helper mode first resolves the NcFiles directory on the remote side, and a null answer
        /// is reported as CNCBusy. Direct mode passes an empty path to GetCncDirFilesInfo. Either
        /// way, the rows and the code come from the remote call.
        /// </summary>
        public short READ_nc_mem_list(out string[][] NcList)
        {
            NcList = null;
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  

            short ret;
            if (IsNeedRemoteServer == true)
            {
                string NcPath = m_RemoteObj.NcGetDirs("NcFiles");
                if (NcPath == null)
                    return (short)ErrorCode.CNCBusy;                 
                ret = m_RemoteObj.GetCncDirFiles(NcPath, out NcList);
            }
            else
            {
                ret = m_RemoteObj.GetCncDirFilesInfo("", out NcList);
            }

            return ret;
        }        
        /// <summary>
        /// The remote destination is Tmp\NcFiles plus the source file name, so D:\jobs\O1000
        /// becomes Tmp\NcFiles\O1000.
        /// </summary>
        public short UPLOAD_nc_mem(string Source)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }

            short ret = m_RemoteObj.UploadNCFile(Source, Path.Combine("Tmp\\" + "NcFiles", Path.GetFileName(Source)));
            return ret;
        }       
        /// <summary>
        /// Source is the remote file name, used as is, and the local path is Destination combined
        /// with it, so D:\out and O1234 give D:\out\O1234. Exceptions are logged and become
        /// ErrorStop.
        /// </summary>
        public short DOWNLOAD_nc_mem(string Source, string Destination)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                  
            
            short ret = 0;
            try
            {                
                ret = m_RemoteObj.DownloadNCFile(Source, Path.Combine(Destination, Source));
            }
            catch (Exception ex)
            {
                LOG("exception at DOWNLOAD_nc_mem... \n" + ex.ToString());
                return (short)ErrorCode.ErrorStop;
            }
            return ret;
        }        
        /// <summary>
        /// Only the file-name part of Filename is used, under the remote NcFiles directory, so
        /// sub\O1000 deletes NcPath\O1000. A null directory answer is reported as CNCBusy.
        /// </summary>
        public short DEL_nc_mem(string Filename)
        {
            //若斷線, 則回應斷線錯誤, 並離開函式
            if (IsConnected == false)
            {
                return (short)ErrorCode.SocketError;
            }
                   
            
            string NcPath = m_RemoteObj.NcGetDirs("NcFiles");
            if (NcPath == null)
                return (short)ErrorCode.CNCBusy;                

            short ret = m_RemoteObj.DelCncFile(Path.Combine(NcPath, Path.GetFileName(Filename)));
            return ret;
        }       
        /// <summary>
        /// Gives the download state for polling. It is false when disconnected but true if the
        /// remote read throws, so a polling loop ends in that case; FileDownloadErrorCode then
        /// tells the outcome.
        /// </summary>
        public bool isFileDownloadDone
        {
            get
            {
                //若斷線, 則回應斷線錯誤, 並離開函式
                if (IsConnected == false)
                {
                    return false;
                }


                try
                {
                    return m_RemoteObj.FileDownloadDone;    
                }
                catch (Exception ex)
                {
                    LOG("exception at isFileDownloadDone... \n" + ex.ToString());
                    return true;
                }

            }
        }        
        /// <summary>
        /// Returns SocketError when disconnected; otherwise the remote transfer code.
        /// </summary>
        public short FileDownloadErrorCode
        {
            get
            {
                if (IsConnected == false)
                {
                    return (short)ErrorCode.SocketError;
                }


                return m_RemoteObj.FileDownloadErrorCode;

            }
        }        
        /// <summary>
        /// The progress counters read 0 when disconnected, which looks the same as a transfer that
        /// has not started.
        /// </summary>
        public uint FileDownloadTotalProgress
        {
            get
            {
                if (IsConnected == false)
                {
                    return 0;
                }

                return m_RemoteObj.FileDownloadTotalProgress;

            }
        }        
        public uint FileDownloadCurrentProgress
        {
            get
            {
                if (IsConnected == false)
                {
                    return 0;
                }

                return m_RemoteObj.FileDownloadCurrentProgress;

            }
        }
        /// <summary>
        /// Unlike isFileDownloadDone, a remote exception here is not caught and reaches the caller.
        /// </summary>
        public bool isFileUploadDone
        {
            get
            {
                if (IsConnected == false)
                {
                    return false;
                }

                return m_RemoteObj.FileUploadDone;

            }
        }        
        public short FileUploadErrorCode
        {
            get
            {
                if (IsConnected == false)
                {
                    return (short)ErrorCode.SocketError;
                }

                return m_RemoteObj.FileUploadErrorCode;
                
            }
        }
        public uint FileUploadTotalProgress
        {
            get
            {
                if (IsConnected == false)
                {
                    return 0;
                }

                return m_RemoteObj.FileUploadTotalProgress;

            }
        }
        public uint FileUploadCurrentProgress
        {
            get
            {
                if (IsConnected == false)
                {
                    return 0;
                }

                return m_RemoteObj.FileUploadCurrentProgress;

            }
        }
        /// <summary>
        /// Static, so it works without an instance or a connection. It forwards the address and
        /// timeout to the remote type's static check.
        /// </summary>
        public static bool isDipoleSupported(string IPAddr, uint timeout)
        {
            return JaldaTo.IsDipoleSupported(IPAddr, timeout);
        }
        /// <summary>
        /// Appends one line per call: a local yyyy-MM-dd HH:mm:ss timestamp, then " log:: ", then
        /// the message. Directory creation and writing each swallow all exceptions, so logging
        /// never throws to the caller.
        /// </summary>
        private void LOG(string msg)
        {
            try
            {
                if (System.IO.Directory.Exists(Path.GetDirectoryName(N_DEBUG_File_Path)) == false)
                    System.IO.Directory.CreateDirectory(Path.GetDirectoryName(N_DEBUG_File_Path));
            }
            catch
            {}
            try
            {
                using (StreamWriter fs = new StreamWriter(N_DEBUG_File_Path, true))
                {
                    fs.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " log:: " + msg);
                }
            }
            catch { }
        }

        /// <summary>
        /// Static, so this one lock serializes IsConnected across every instance in the process.
        /// </summary>
        private static object m_LockSection = new object();
        /// <summary>
        /// Inclusive port range for the helper server, giving 501 candidates.
        /// </summary>
        private const int PORT_MAX = 10500;
        private const int PORT_MIN = 10000;
        /// <summary>
        /// The number of milliseconds AcquireReaderLock waits. On timeout it throws
        /// ApplicationException, which escapes the calling method before any out value is set.
        /// </summary>
        private const int TIMEOUT_READ = 10;
        private const int TIMEOUT_WRITE = 100;

        /// <summary>
        /// Holds either the in-process object or the Remoting proxy to the helper, depending on
        /// IsNeedRemoteServer. It is null before the first connect and after teardown.
        /// </summary>
        private EvdaNex.JaldaTo m_RemoteObj;
        /// <summary>
        /// -1 when no helper is running. Connect sets it, and ProcessExit or teardown resets it.
        /// </summary>
        private int m_ProcessID = -1;
        /// <summary>
        /// Stays -1 until Connect picks a port in helper mode.
        /// </summary>
        private int m_Port = -1;
        private string m_Host = "";
        private int m_TimeOut = 5000;
        private bool m_isDisposed = false;

        /// <summary>
        /// Per instance, and the shown code only ever takes it for reading, so readers never block
        /// one another.
        /// </summary>
        private ReaderWriterLock m_rwLock = new ReaderWriterLock();
        /// <summary>
        /// Resolves under the user's Personal (Documents) folder. LOG creates the subfolders when
        /// they are missing.
        /// </summary>
        private readonly string N_DEBUG_File_Path = Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                                                                    @"CALLENO\RemoteAPI\Debug.log");

        /// <summary>
        /// Implicit values count up from the last explicit one. Codes 1 to 19 run from
        /// ErrorFunctionNotExecuted to ErrorNoOut, so ErrorData is 5, ErrorStop is 16 and CNCBusy
        /// is -1.
        /// </summary>
        public enum ErrorCode
        {
            NormalTermination = 0,
            ErrorFunctionNotExecuted,
            ErrorDataBlockLength = 2,
            ErrorDataNumber,
            ErrorDataAttribute,
            ErrorData,
            ErrorNoOption,
            ErrorWriteProtection,
            ErrorMemoryOverflow,
            ErrorCNCParameter,
            ErrorBufferEmptyOrFull,
            ErrorPathNumber,
            ErrorCNCMode,
            ErrorCNCExecutionReject,
            ErrorDataServer,
            ErrorAlarm,
            ErrorStop,
            ErrorDataProtection,
            ErrorNotFoundMachineID,
            ErrorNoOut,
            RestOrStopRequest = -2,
            CNCBusy,
            AbnormalLibraryState = -6,
            VersionMismach = -7,
            HandleNumberError = -8,
            /// <summary>
            /// After ProtocolError = -17, the next four count upward: SocketError is -16,
            /// DLLFileError -15, USBEmpty -14 and NoUSB -13. NotSupported is then set explicitly to
            /// -18.
            /// </summary>
            ProtocolError = -17,
            SocketError,
            DLLFileError,
            USBEmpty,
            NoUSB,
            NotSupported = -18

        }

    }

   
}
