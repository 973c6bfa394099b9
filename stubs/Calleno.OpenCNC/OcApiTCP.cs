// Stands in for Calleno.OpenCNC.OcApiTCP and RemoteOcApi, the vendor library's connection layer:
// the global connection, link handles, retry callbacks, file transfers (FileSend / FileDownload
// moving bytes in packets on a worker thread and raising Stopped), file delete and install, all
// against the simulated controllers (SimController).
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace Calleno.OpenCNC
{
    public static class OcApiTCP
    {
        public enum TErrorCode { TEC_NO_ERROR = 0, TEC_TIMEOUT = 1, TEC_FILE_ERROR = 2 }
        public enum TModifyError { TME_NO_ERROR = 0, TME_NO_FILE = 1, TME_FORMAT_ERROR = 2 }
        public enum TModifyMethods { TFILE_MODIFY, TPARM_MODIFY, TPLD_MODIFY, TSOFTWARE_MODIFY }

        public delegate void RetryingEventHandler(TErrorCode uErrorNO, string lpFunctionName, ref bool bCancel);
        public delegate void FileSendStoppedEventHandler(FileSend Sender, TErrorCode ErrorNO);
        public delegate void FileDownloadStoppedEventHandler(FileDownload Sender, TErrorCode ErrorNO);

        /// <summary>How many times a call to a controller that does not answer is retried.</summary>
        public static int RetriedTime { get; set; } = 3;
        public static event RetryingEventHandler TCPRetrying;

        public static bool Connect(string host, int timeout) { return SimController.ConnectGlobal(host); }
        public static void Disconnect() { SimController.DisconnectGlobal(); }

        public static int GetRemoteKernelServerVersion(string host, uint timeout, out uint version, out TErrorCode error)
        {
            SimController c = SimController.Find(host);
            version = c == null ? 0 : c.KernelVersion;
            error = c == null ? TErrorCode.TEC_TIMEOUT : TErrorCode.TEC_NO_ERROR;
            return c == null ? -1 : 0;
        }

        /// <summary>Lets the link report its retries through TCPRetrying.</summary>
        public static void TCPSetRetryingCallback(IntPtr link) { RemoteOcApi.SetRetrying(link); }

        /// <summary>Raises TCPRetrying for one failed attempt; true when the handler cancels.</summary>
        internal static bool Retrying(int attempt, string function)
        {
            bool cancel = attempt + 1 >= RetriedTime;
            RetryingEventHandler h = TCPRetrying;
            if (h != null) h(TErrorCode.TEC_TIMEOUT, function, ref cancel);
            return cancel;
        }

        public static TModifyError Install(TModifyMethods method) { return SimController.Global().Install(method); }
        public static TModifyError MultiTCPInstall(IntPtr link, TModifyMethods method) { return RemoteOcApi.Controller(link).Install(method); }
        public static bool TCPFileDelete(string path) { return SimController.Global().DeleteFile(path); }
        public static bool TCPFileDelete(IntPtr link, string path) { return RemoteOcApi.Controller(link).DeleteFile(path); }

        /// <summary>Common part of the two transfers: packets of PacketSize bytes on a worker thread.</summary>
        public abstract class Transfer : IDisposable
        {
            protected const int PacketSize = 1024;
            readonly IntPtr m_link;
            readonly bool m_global;
            int m_total, m_current;
            Thread m_worker;

            protected Transfer() { m_global = true; }
            protected Transfer(IntPtr link) { m_link = link; }

            public uint TotalProgress() { return (uint)m_total; }
            public uint CurrentProgress() { return (uint)m_current; }

            /// <summary>The controller, or null when it no longer answers.</summary>
            protected SimController Controller()
            {
                try { return m_global ? SimController.Global() : RemoteOcApi.Controller(m_link); }
                catch (InvalidOperationException) { return null; }
            }

            /// <summary>Starts moving data packet by packet; finish gets the bytes, or null on a broken link.</summary>
            protected bool Begin(byte[] data, Action<SimController, byte[]> finish)
            {
                if (data == null || (m_worker != null && m_worker.IsAlive)) return false;
                m_total = Math.Max(1, (data.Length + PacketSize - 1) / PacketSize);
                m_current = 0;
                m_worker = new Thread(() =>
                {
                    SimController c = null;
                    for (; m_current < m_total; m_current++)
                    {
                        c = Controller();
                        if (c == null) break;
                        Thread.Sleep(1);
                    }
                    finish(c, data);
                }) { IsBackground = true };
                m_worker.Start();
                return true;
            }

            public void Dispose() { }
        }

        /// <summary>Sends a local file to a controller path; Stopped follows the last packet.</summary>
        public class FileSend : Transfer
        {
            public event FileSendStoppedEventHandler Stopped;
            public FileSend() { }
            public FileSend(IntPtr link) : base(link) { }

            public bool Start(string localSource, string remoteDestination)
            {
                byte[] data = File.Exists(localSource) ? File.ReadAllBytes(localSource) : null;
                return Begin(data, (c, d) =>
                {
                    if (c != null) c.WriteFile(remoteDestination, d);
                    FileSendStoppedEventHandler h = Stopped;
                    if (h != null) h(this, c == null ? TErrorCode.TEC_TIMEOUT : TErrorCode.TEC_NO_ERROR);
                });
            }
        }

        /// <summary>Fetches a controller file into a local file; Stopped follows the last packet.</summary>
        public class FileDownload : Transfer
        {
            public event FileDownloadStoppedEventHandler Stopped;
            public FileDownload() { }
            public FileDownload(IntPtr link) : base(link) { }

            public bool Start(string localDestination, string remoteSource)
            {
                SimController c0 = Controller();
                return Begin(c0 == null ? null : c0.ReadFile(remoteSource), (c, d) =>
                {
                    TErrorCode e = c == null ? TErrorCode.TEC_TIMEOUT : TErrorCode.TEC_NO_ERROR;
                    if (c != null)
                        try { File.WriteAllBytes(localDestination, d); }
                        catch (IOException) { e = TErrorCode.TEC_FILE_ERROR; }
                        catch (UnauthorizedAccessException) { e = TErrorCode.TEC_FILE_ERROR; }
                    FileDownloadStoppedEventHandler h = Stopped;
                    if (h != null) h(this, e);
                });
            }
        }
    }

    /// <summary>Link handles, one per MULTITCPAddLink, each bound to a host.</summary>
    public static class RemoteOcApi
    {
        sealed class Link { public string Host; public bool Connected, Retrying; }
        static readonly Dictionary<IntPtr, Link> s_links = new Dictionary<IntPtr, Link>();
        static int s_next;

        public static int MULTITCPAddLink(string host, ref IntPtr link, uint timeout)
        {
            lock (s_links)
            {
                link = new IntPtr(++s_next);
                s_links[link] = new Link { Host = host, Connected = SimController.Find(host) != null };
                return s_links[link].Connected ? 0 : -16;
            }
        }

        public static int MultiTCPConnect(IntPtr link, string host)
        {
            lock (s_links)
            {
                Link l;
                if (!s_links.TryGetValue(link, out l)) return -8;
                l.Host = host;
                l.Connected = SimController.Find(host) != null;
                return l.Connected ? 0 : -16;
            }
        }

        public static void MultiTCPDisconnect(IntPtr link)
        {
            lock (s_links) { Link l; if (s_links.TryGetValue(link, out l)) l.Connected = false; }
        }

        public static void MULTITCPRemoveLink(IntPtr link)
        {
            lock (s_links) s_links.Remove(link);
        }

        internal static void SetRetrying(IntPtr link)
        {
            lock (s_links) { Link l; if (s_links.TryGetValue(link, out l)) l.Retrying = true; }
        }

        static SimController Answering(IntPtr link, out bool retrying)
        {
            Link l;
            lock (s_links)
            {
                retrying = s_links.TryGetValue(link, out l) && l.Retrying;
                if (l == null || !l.Connected) return null;
            }
            return SimController.Find(l.Host);
        }

        internal static bool Answers(IntPtr link) { bool r; return Answering(link, out r) != null; }

        /// <summary>The controller behind a connected link; retries (raising TCPRetrying) and then throws.</summary>
        internal static SimController Controller(IntPtr link)
        {
            for (int attempt = 0; ; attempt++)
            {
                bool retrying;
                SimController c = Answering(link, out retrying);
                if (c != null) return c;
                if (!retrying || OcApiTCP.Retrying(attempt, "RemoteCnc"))
                    throw new InvalidOperationException("OCAPI: link " + link + " does not answer");
            }
        }
    }
}
