/*
 * Acts as a client for a CNC data service reached over TCP. Each public method builds an XML
 * request model, and DoService serializes it, sends it and deserializes the reply into the
 * matching output model. Every request passes through one of two callService overloads. These
 * stamp the stored keys into the request, open a new IPv4 socket per call, write UTF-8 text and
 * read until the server closes the connection. The ...Async methods run the blocking call on a
 * thread-pool thread. Some readers parse replies by hand into dictionaries, some setters append
 * numbered elements before sending, and NC transfers confine local paths with combineInFolder.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using WebAccessCNC.Models;
using System.Xml.Linq;
using WebAccessSDK;
using System.IO;

namespace WebAccessCNC.Services.Repository
{
    /// <summary>
    /// Service for MelraTix CNC
    /// </summary>
    public class MelraTixRepository
    {
        /// <summary>
        /// Literal IP address text. callService passes it to IPAddress.Parse on every request, so a
        /// host name or malformed value surfaces as a FormatException at call time, not at
        /// construction.
        /// </summary>
        private string _ip;
        /// <summary>
        /// TCP port used for each per-request connection.
        /// </summary>
        private int _port;
        /// <summary>
        /// Written into the request's ConnKey before every send, overwriting whatever the caller
        /// put there.
        /// </summary>
        private string _connKey;
        /// <summary>
        /// Written into the model's WriteKey, or into the first Pwd element on the raw XML path,
        /// before each send.
        /// </summary>
        private string _writeKey;
        /// <summary>
        /// Only stores the four values. No connection is opened and nothing is validated, so a bad
        /// address or key shows up only on the first service call. No socket is kept between calls;
        /// each call opens and closes its own connection.
        /// </summary>
        public MelraTixRepository(string ip, int port, string connKey, string writeKey)
        {
            _ip = ip;
            _port = port;
            _connKey = connKey;
            _writeKey = writeKey;
        }
        
        /// <summary>
        /// 2.2 連線狀態
        /// </summary>
        /// <returns></returns>
        public Task<SKYConnStatusSingleXmlOutput> GetConnStatusSingleAsync(string machName)
        {
            // Task.Run moves the blocking socket round trip onto a thread-pool thread. The task
            // faults with whatever the synchronous method throws, such as a SocketException when
            // the connect fails.
            return Task.Run<SKYConnStatusSingleXmlOutput>(() => GetConnStatusSingle(machName));
        }
        public SKYConnStatusSingleXmlOutput GetConnStatusSingle(string machName)
        {
            // The machine name is the only parameter this request carries; it goes into the Para
            // section of the serialized XML.
            SKYConnStatusSingleXmlInput req = new SKYConnStatusSingleXmlInput();
            req.Para.MachineName = machName;

            // The object created here is discarded when DoService's result is assigned. The method
            // can therefore return null when the reply cannot be deserialized, as can every getter
            // built on this pattern.
            SKYConnStatusSingleXmlOutput response = new SKYConnStatusSingleXmlOutput();
            response = DoService<SKYConnStatusSingleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 2.13 取得 ip 和port
        /// </summary>
        /// <returns></returns>
        public SKYConnIpPortXmlOutput GetConnIpPort()
        {
            // No parameters are set; the request carries only the keys that callService adds.
            SKYConnIpPortXmlInput req = new SKYConnIpPortXmlInput();


            SKYConnIpPortXmlOutput response = new SKYConnIpPortXmlOutput();
            response = DoService<SKYConnIpPortXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.1 取得操作面板基本機器資訊
        /// </summary>
        /// <returns></returns>
        public Task<InformationXmlOutput> GetInformationAsync()
        {
            // Like the other ...Async wrappers, this offers no cancellation and holds a pool
            // thread for the whole wait on the socket.
            return Task.Run<InformationXmlOutput>(() => GetInformation());
        }
        public InformationXmlOutput GetInformation()
        {
            InformationXmlInput req = new InformationXmlInput();

            InformationXmlOutput response = new InformationXmlOutput();
            // Reading information, status or positions each costs one full connect, send, receive
            // and close cycle. Polling several getters in turn therefore opens several
            // connections.
            response = DoService<InformationXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.2 取得彈刀層機器資訊
        /// </summary>
        /// <returns></returns>
        public Task<InformationHeidXmlOutput> GetInformationHeidAsync()
        {
            return Task.Run<InformationHeidXmlOutput>(() => GetInformationHeid());
        }
        public InformationHeidXmlOutput GetInformationHeid()
        {
            InformationHeidXmlInput req = new InformationHeidXmlInput();

            InformationHeidXmlOutput response = new InformationHeidXmlOutput();
            // Same request shape as GetInformation with a different input type, so the service
            // tells the two apart only by the serialized model.
            response = DoService<InformationHeidXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.3 取得狀態資訊
        /// </summary>
        /// <returns></returns>
        public Task<StatusXmlOutput> GetStatusAsync()
        {
            return Task.Run<StatusXmlOutput>(() => GetStatus());
        }
        public StatusXmlOutput GetStatus()
        {
            StatusXmlInput req = new StatusXmlInput();

            StatusXmlOutput response = new StatusXmlOutput();
            // Repeated calls send identical requests; any change between results comes only from
            // the machine's reply.
            response = DoService<StatusXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.4 取得軸動向資訊
        /// </summary>
        /// <returns></returns>
        public Task<PositionXmlOutput> GetPositionAsync()
        {
            return Task.Run<PositionXmlOutput>(() => GetPosition());
        }
        public PositionXmlOutput GetPosition()
        {
            PositionXmlInput req = new PositionXmlInput();

            PositionXmlOutput response = new PositionXmlOutput();
            // A null reply here means the response text could not be parsed into the position
            // model. A connection failure instead throws before deserialization.
            response = DoService<PositionXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.5 取得G碼資訊
        /// </summary>
        /// <returns></returns>
        public Task<GCodeXmlOutput> GetGCodeAsync()
        {
            return Task.Run<GCodeXmlOutput>(() => GetGCode());
        }
        public GCodeXmlOutput GetGCode()
        {
            GCodeXmlInput req = new GCodeXmlInput();

            GCodeXmlOutput response = new GCodeXmlOutput();
            // Returned as deserialized, with no post-processing of the code list.
            response = DoService<GCodeXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.6 取得其餘G碼資訊
        /// </summary>
        /// <returns></returns>
        public Task<OtherCodeXmlOutput> GetOtherCodeAsync()
        {
            return Task.Run<OtherCodeXmlOutput>(() => GetOtherCode());
        }
        public OtherCodeXmlOutput GetOtherCode()
        {
            OtherCodeXmlInput req = new OtherCodeXmlInput();

            OtherCodeXmlOutput response = new OtherCodeXmlOutput();
            response = DoService<OtherCodeXmlOutput>(req);

            return response;
        }


        /// <summary>
        /// 3.7 取得進給率、主軸倍率資訊
        /// </summary>
        /// <returns></returns>
        public Task<FeedSpindleXmlOutput> GetFeedSpindleAsync()
        {
            return Task.Run<FeedSpindleXmlOutput>(() => GetFeedSpindle());
        }
        public FeedSpindleXmlOutput GetFeedSpindle()
        {
            FeedSpindleXmlInput req = new FeedSpindleXmlInput();

            FeedSpindleXmlOutput response = new FeedSpindleXmlOutput();
            // Feed and spindle values come back exactly as the model's deserialization produces
            // them; no scaling is applied here.
            response = DoService<FeedSpindleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.8 取得時間資訊
        /// </summary>
        /// <returns></returns>
        public Task<TimeXmlOutput> GetTimeAsync()
        {
            return Task.Run<TimeXmlOutput>(() => GetTime());
        }
        public TimeXmlOutput GetTime()
        {
            TimeXmlInput req = new TimeXmlInput();

            TimeXmlOutput response = new TimeXmlOutput();
            response = DoService<TimeXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.9 取得時間資訊-彈刀層
        /// </summary>
        /// <returns></returns>
        public Task<TimeHeidXmlOutput> GetTimeHeidAsync()
        {
            return Task.Run<TimeHeidXmlOutput>(() => GetTimeHeid());
        }
        public TimeHeidXmlOutput GetTimeHeid()
        {
            TimeHeidXmlInput req = new TimeHeidXmlInput();

            TimeHeidXmlOutput response = new TimeHeidXmlOutput();
            // Paired with GetTime; only the input type differs.
            response = DoService<TimeHeidXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.10 取得當前成功加工件數
        /// </summary>
        /// <returns></returns>
        public Task<PartCountXmlOutput> GetPartCountAsync()
        {
            return Task.Run<PartCountXmlOutput>(() => GetPartCount());
        }
        public PartCountXmlOutput GetPartCount()
        {
            PartCountXmlInput req = new PartCountXmlInput();

            PartCountXmlOutput response = new PartCountXmlOutput();
            // Part count, total and required are three separate round trips. They are not read
            // atomically and can come from different moments.
            response = DoService<PartCountXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.11 取得當前加工總件數
        /// </summary>
        /// <returns></returns>
        public Task<PartTotalXmlOutput> GetPartTotalAsync()
        {
            return Task.Run<PartTotalXmlOutput>(() => GetPartTotal());
        }
        public PartTotalXmlOutput GetPartTotal()
        {
            PartTotalXmlInput req = new PartTotalXmlInput();

            PartTotalXmlOutput response = new PartTotalXmlOutput();
            response = DoService<PartTotalXmlOutput>(req);

            return response;
        }


        /// <summary>
        /// 3.12 取得當前加工需求件數
        /// </summary>
        /// <returns></returns>
        public Task<PartRequiredXmlOutput> GetPartRequiredAsync()
        {
            return Task.Run<PartRequiredXmlOutput>(() => GetPartRequired());
        }
        public PartRequiredXmlOutput GetPartRequired()
        {
            PartRequiredXmlInput req = new PartRequiredXmlInput();

            PartRequiredXmlOutput response = new PartRequiredXmlOutput();
            response = DoService<PartRequiredXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.13 M1,2,5-報警訊息
        /// </summary>
        /// <returns></returns>
        public Task<CurrentAlarmXmlOutput> GetCurrentAlarmAsync()
        {
            return Task.Run<CurrentAlarmXmlOutput>(() => GetCurrentAlarm());
        }
        public CurrentAlarmXmlOutput GetCurrentAlarm()
        {
            CurrentAlarmXmlInput req = new CurrentAlarmXmlInput();

            CurrentAlarmXmlOutput response = new CurrentAlarmXmlOutput();
            // Alarm lists come back whole in one reply. There is no paging parameter on this
            // request.
            response = DoService<CurrentAlarmXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.14 M2,5-報警訊息
        /// </summary>
        /// <returns></returns>
        public Task<CurrentAlarmHeidXmlOutput> GetCurrentAlarmHeidAsync()
        {
            return Task.Run<CurrentAlarmHeidXmlOutput>(() => GetCurrentAlarmHeid());
        }
        public CurrentAlarmHeidXmlOutput GetCurrentAlarmHeid()
        {
            CurrentAlarmHeidXmlInput req = new CurrentAlarmHeidXmlInput();

            CurrentAlarmHeidXmlOutput response = new CurrentAlarmHeidXmlOutput();
            response = DoService<CurrentAlarmHeidXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.15 M1,2,5-歷史報警訊息
        /// </summary>
        /// <returns></returns>
        public Task<HistoryAlarmXmlOutput> GetHistoryAlarmAsync()
        {
            return Task.Run<HistoryAlarmXmlOutput>(() => GetHistoryAlarm());
        }
        public HistoryAlarmXmlOutput GetHistoryAlarm()
        {
            HistoryAlarmXmlInput req = new HistoryAlarmXmlInput();

            HistoryAlarmXmlOutput response = new HistoryAlarmXmlOutput();
            // History reads use the same parameterless request shape as current reads.
            response = DoService<HistoryAlarmXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.16 M2,5-歷史報警訊息
        /// </summary>
        /// <returns></returns>
        public Task<HistoryAlarmHeidXmlOutput> GetHistoryAlarmHeidAsync()
        {
            return Task.Run<HistoryAlarmHeidXmlOutput>(() => GetHistoryAlarmHeid());
        }
        public HistoryAlarmHeidXmlOutput GetHistoryAlarmHeid()
        {
            HistoryAlarmHeidXmlInput req = new HistoryAlarmHeidXmlInput();

            HistoryAlarmHeidXmlOutput response = new HistoryAlarmHeidXmlOutput();
            response = DoService<HistoryAlarmHeidXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.17 M1,2,5-當前操作訊息
        /// </summary>
        /// <returns></returns>
        public Task<CurrentMessageXmlOutput> GetCurrentMessageAsync()
        {
            return Task.Run<CurrentMessageXmlOutput>(() => GetCurrentMessage());
        }
        public CurrentMessageXmlOutput GetCurrentMessage()
        {
            CurrentMessageXmlInput req = new CurrentMessageXmlInput();

            CurrentMessageXmlOutput response = new CurrentMessageXmlOutput();
            response = DoService<CurrentMessageXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.18 M1,2,5-歷史操作訊息
        /// </summary>
        /// <returns></returns>
        public Task<HistoryMessageXmlOutput> GetHistoryMessageAsync()
        {
            return Task.Run<HistoryMessageXmlOutput>(() => GetHistoryMessage());
        }
        public HistoryMessageXmlOutput GetHistoryMessage()
        {
            HistoryMessageXmlInput req = new HistoryMessageXmlInput();

            HistoryMessageXmlOutput response = new HistoryMessageXmlOutput();
            // Same single-exchange pattern as the alarm history reads.
            response = DoService<HistoryMessageXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.19 M1,2,5-端面圖資料
        /// </summary>
        /// <returns></returns>
        public Task<UtilTodayXmlOutput> GetUtilTodayAsync()
        {
            return Task.Run<UtilTodayXmlOutput>(() => GetUtilToday());
        }
        public UtilTodayXmlOutput GetUtilToday()
        {
            UtilTodayXmlInput req = new UtilTodayXmlInput();

            UtilTodayXmlOutput response = new UtilTodayXmlOutput();
            // The request has no date or range argument; only GetUtilSingle takes one.
            response = DoService<UtilTodayXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.20 取得機台開關機時間
        /// </summary>
        /// <returns></returns>
        public Task<UtilSingleXmlOutput> GetUtilSingleAsync(DateTime stDateTime, DateTime endDateTime)
        {
            return Task.Run<UtilSingleXmlOutput>(() => GetUtilSingle(stDateTime, endDateTime));
        }
        public UtilSingleXmlOutput GetUtilSingle(DateTime stDateTime, DateTime endDateTime)
        {
            UtilSingleXmlInput req = new UtilSingleXmlInput();
            UtilSingleXmlOutput response = new UtilSingleXmlOutput();

            // The custom format yields zero-padded, 24-hour fields with the year first. The ':' in
            // a custom format is the current culture's time separator, so the text differs under a
            // culture whose separator is not a colon. The DateTime kind is not converted, so
            // values go out as local or UTC exactly as passed.
            req.Para.StDateTime = stDateTime.ToString("yyyy-MM-dd HH:mm:ss");
            req.Para.EndDateTime = endDateTime.ToString("yyyy-MM-dd HH:mm:ss");

            response = DoService<UtilSingleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 3.24，4.2   利用此Service取得電腦端NC程式列表
        /// </summary>
        /// <returns></returns>
        public MemoryNcListXmlOutput GetMemoryNcList(string folderPath)
        {
            // The folder path is passed through as given; no local path check applies because the
            // listing is produced by the service.
            MemoryNcListXmlInput req = new MemoryNcListXmlInput();
            MemoryNcListXmlOutput response = new MemoryNcListXmlOutput();
            req.Para.FolderPath = folderPath;

            response = DoService<MemoryNcListXmlOutput>(req);
            return response;
        }

        /// <summary>
        /// 3.25，4.2   FTP NC代碼列表
        /// </summary>
        /// <returns></returns>
        public FtpNcListXmlOutput GetFtpNcList(string folderPath)
        {
            // Same shape as GetMemoryNcList with the FTP request type; the folder is not checked
            // locally.
            FtpNcListXmlInput req = new FtpNcListXmlInput();
            FtpNcListXmlOutput response = new FtpNcListXmlOutput();
            req.Para.FolderPath = folderPath;

            response = DoService<FtpNcListXmlOutput>(req);
            return response;
        }

        /// <summary>
        /// 可共用於: 3.26 & 3.28
        /// </summary>
        /// <param name="file"></param>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public int DownloadNc(string file, string sourcePath, string destPath, ProgramSource source)
        {
            // 99 is the local failure code, used for missing arguments, a path outside destPath
            // and any exception. Non-zero service error codes are returned unchanged.
            int result = 99;
            // sourcePath may be empty; only the file name and the local destination are required.
            if (String.IsNullOrEmpty(file) || String.IsNullOrEmpty(destPath)) return result;

            try
            {
                // The destination folder is created before the containment check, so it exists
                // even if the request is then rejected.
                if (!Directory.Exists(destPath)) Directory.CreateDirectory(destPath);
                // Example: destPath "C:\nc" with file "..\a.nc" resolves to "C:\a.nc". That lacks
                // the "C:\nc\" prefix, so combineInFolder returns null and nothing is requested or
                // written.
                string fileName = combineInFolder(destPath, file);
                if (fileName == null) return result;

                DownloadNcXmlInput req = new DownloadNcXmlInput(source);
                DownloadNcXmlOutput response = new DownloadNcXmlOutput();
                req.Para.FolderPath = sourcePath;
                // The service receives the raw file argument, not the resolved local path.
                req.Para.NcName = file;

                response = DoService<DownloadNcXmlOutput>(req);

                // Returning here skips the write, so the local file is neither created nor changed
                // when the service reports an error.
                if (response.ErrCode != 0) return response.ErrCode;

                // A StreamWriter opened with only a path overwrites an existing file and writes
                // UTF-8 without a byte order mark. WriteLine adds a line ending after the code, so
                // a download followed by an upload grows the text by one line ending.
                using (StreamWriter outputFile = new StreamWriter(fileName))
                {
                    outputFile.WriteLine(response.NcCode);
                    outputFile.Close();
                }
                result = 0;
            }
            catch (Exception)
            {
                // Any exception ends here as 99. This includes a null reply making the ErrCode
                // read fail, and file-system errors while writing.
                result = 99;
            }

            return result;
        }

        /// <summary>
        /// 3.27 續傳檔案至電腦或FTP。
        /// </summary>
        /// <param name="file"></param>
        /// <param name="basePath"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public int DownloadNcResume(string file, string basePath, ProgramSource source)
        {
            // Same 99 convention as DownloadNc for missing arguments and a path outside basePath.
            int result = 99;
            if (String.IsNullOrEmpty(file) || String.IsNullOrEmpty(basePath)) return result;

            // The folder is created even when the containment check below then rejects the file.
            if (!Directory.Exists(basePath)) Directory.CreateDirectory(basePath);
            string path = combineInFolder(basePath, file);
            if (path == null) return result;

            // FileMode.Create truncates an existing file at this path before the first chunk
            // arrives. The stream is opened outside the try, so an I/O error while opening reaches
            // the caller instead of becoming 99.
            using (FileStream fs = new FileStream(path, FileMode.Create))
            {
                try
                {
                    DownloadNcResumeXmlInput req = new DownloadNcResumeXmlInput(source);
                    DownloadNcResumeXmlOutput response = new DownloadNcResumeXmlOutput();
                    // Only the file name is sent; this request carries no folder path.
                    req.Para.FileName = file;
                    // Token 0 starts the transfer. Each reply's Token is sent back on the next
                    // request so the service continues from where it stopped.
                    req.Para.Token = 0;

                    // The loop runs only if a freshly constructed output reports IsFinished as
                    // false. A reply that sets it ends the loop after that reply's chunk has been
                    // written.
                    while (!response.IsFinished)
                    {
                        response = DoService<DownloadNcResumeXmlOutput>(req);
                        // Returning on an error code leaves the chunks already written in the
                        // truncated file, so a failed transfer leaves partial content behind.
                        if (response.ErrCode != 0) return response.ErrCode;

                        // Each chunk arrives as Base64 text. For example, 12 characters without
                        // padding decode to 9 bytes, appended at the current stream position.
                        // Malformed text throws FormatException, caught below as 99.
                        byte[] transferByte = Convert.FromBase64String(response.TransferByte);
                        fs.Write(transferByte, 0, transferByte.Length);
                        req.Para.Token = response.Token;
                    }
                    result = 0;
                }
                catch (Exception)
                {
                    result = 99;
                }
            }

            return result;
        }

        /// <summary>
        /// 3.29，4.5   檔案刪除
        /// 可共用於: 3.29 & 4.5
        /// </summary>
        /// <returns></returns>
        public int DeleteNc(string file, string sourcePath, ProgramSource source)
        {
            // No argument checks are made; file and folder go to the service as given.
            DeleteNcXmlInput req = new DeleteNcXmlInput(source);
            DeleteNcXmlOutput response = new DeleteNcXmlOutput();
            req.Para.FolderPath = sourcePath;
            req.Para.NcName = file;

            // The service's ErrCode is the result. A null reply makes the return line throw
            // NullReferenceException to the caller.
            response = DoService<DeleteNcXmlOutput>(req);

            return response.ErrCode;
        }

        /// <summary>
        /// 4.3移動檔案至電腦或FTP。
        /// 可共用於: 4.3 & 4.4 & 4.6
        /// </summary>
        /// <param name="file"></param>
        /// <param name="sourcePath"></param>
        /// <param name="destPath"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public int UploadNc(string file, string sourcePath, string destPath, ProgramSource source)
        {
            // Same 99 convention: missing file or source folder, an escaping path, or any
            // exception.
            int result = 99;
            if (String.IsNullOrEmpty(file) || String.IsNullOrEmpty(sourcePath)) return result;

            try
            {
                // The local file to send is resolved inside sourcePath. destPath is only passed to
                // the service and is not checked locally.
                string fileName = combineInFolder(sourcePath, file);
                if (fileName == null) return result;

                UploadNcXmlInput req = new UploadNcXmlInput(source);
                UploadNcXmlOutput response = new UploadNcXmlOutput();

                req.Para.FolderPath = destPath;
                req.Para.NcName = file;

                // A missing local file throws FileNotFoundException, caught below and reported as
                // 99. StreamReader honours a byte order mark and otherwise reads UTF-8.
                using (StreamReader streamReader = new StreamReader(fileName))
                {
                    req.Para.NcCode = streamReader.ReadToEnd();
                    streamReader.Close();
                }

                // The whole program text travels in one XML request, so the message size grows
                // with the program length.
                response = DoService<UploadNcXmlOutput>(req);

                if (response.ErrCode != 0) return response.ErrCode;
                result = 0;
            }
            catch (Exception)
            {
                result = 99;
            }

            return result;
        }

        /// <summary>
        /// 3.26   下載程式碼
        /// </summary>
        /// <param name="file"></param>
        /// <param name="sourcePath"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public string GetNcContent(string file, string sourcePath, ProgramSource source)
        {
            // Empty string is the result when the remote reply cannot be deserialized.
            string result = string.Empty;
            // The Machine source reads the local file directly, without a service call. Every
            // other source asks the service for the code.
            if (source == ProgramSource.Machine)
            {
                // Unlike the int-returning transfers, this throws on an escaping path instead of
                // returning a code. File-system errors are not caught either.
                string fileName = combineInFolder(sourcePath, file);
                if (fileName == null)
                    throw new UnauthorizedAccessException("The file is outside of the folder.");

                using (StreamReader streamReader = new StreamReader(fileName))
                {
                    result = streamReader.ReadToEnd();
                    streamReader.Close();
                }
            }
            else
            {
                DownloadNcXmlInput req = new DownloadNcXmlInput(source);
                DownloadNcXmlOutput response = new DownloadNcXmlOutput();
                req.Para.FolderPath = sourcePath;
                req.Para.NcName = file;

                response = DoService<DownloadNcXmlOutput>(req);
                // Covers the null reply from DoService. The reply's ErrCode is not examined, so on
                // a service error the result is whatever NcCode holds, possibly null.
                if (response != null)
                {
                    result = response.NcCode;
                }
            }
            return result;
        }

        /// <summary>
        /// 3.28  更新程式碼
        /// </summary>
        /// <param name="file"></param>
        /// <param name="basePath"></param>
        /// <param name="content"></param>
        /// <param name="source"></param>
        /// <returns></returns>
        public bool UpdateNcContent(string file, string basePath, string content, ProgramSource source)
        {
            // Null or empty content is rejected before any path work, so this method never
            // truncates a file to empty.
            if (String.IsNullOrEmpty(content)) return false;

            try
            {
                // Only the Machine source is written. Every other source falls through and returns
                // false without contacting the service.
                if (source == ProgramSource.Machine)
                {
                    string fileName = combineInFolder(basePath, file);
                    if (fileName == null) return false;

                    // Overwrites the existing file, and WriteLine appends a line ending after the
                    // content.
                    using (StreamWriter outputFile = new StreamWriter(fileName))
                    {
                        outputFile.WriteLine(content);
                        outputFile.Close();
                    }

                    return true;
                }
            }
            catch { }

            // Exceptions from path resolution or writing are swallowed. false therefore covers
            // empty content, an escaping path, a non-Machine source and I/O failure alike.
            return false;
        }

        /// <summary>
        /// 5.2 目前機台飼服軸負載資訊
        /// </summary>
        /// <returns></returns>
        public Task<CurrentServoXmlOutput> GetCurrentServoAsync()
        {
            return Task.Run<CurrentServoXmlOutput>(() => GetCurrentServo());
        }
        public CurrentServoXmlOutput GetCurrentServo()
        {
            CurrentServoXmlInput req = new CurrentServoXmlInput();

            CurrentServoXmlOutput response = new CurrentServoXmlOutput();
            // Load values come back as deserialized, with no unit conversion here.
            response = DoService<CurrentServoXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 5.3 飼服軸負載資訊
        /// </summary>
        /// <returns></returns>
        public Task<ServoLoadXmlOutput> GetServoLoadAsync()
        {
            return Task.Run<ServoLoadXmlOutput>(() => GetServoLoad());
        }
        public ServoLoadXmlOutput GetServoLoad()
        {
            ServoLoadXmlInput req = new ServoLoadXmlInput();

            ServoLoadXmlOutput response = new ServoLoadXmlOutput();
            response = DoService<ServoLoadXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 5.4 目前機台飼服軸速度資訊
        /// </summary>
        /// <returns></returns>
        public Task<ServoSpeedXmlOutput> GetServoSpeedAsync()
        {
            return Task.Run<ServoSpeedXmlOutput>(() => GetServoSpeed());
        }
        public ServoSpeedXmlOutput GetServoSpeed()
        {
            ServoSpeedXmlInput req = new ServoSpeedXmlInput();

            ServoSpeedXmlOutput response = new ServoSpeedXmlOutput();
            // Same single-exchange pattern as the load reads.
            response = DoService<ServoSpeedXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 5.5 飼服軸溫度
        /// </summary>
        /// <returns></returns>
        public Task<ServoTempXmlOutput> GetServoTempAsync()
        {
            return Task.Run<ServoTempXmlOutput>(() => GetServoTemp());
        }
        public ServoTempXmlOutput GetServoTemp()
        {
            ServoTempXmlInput req = new ServoTempXmlInput();

            ServoTempXmlOutput response = new ServoTempXmlOutput();
            response = DoService<ServoTempXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 5.6 目前機台主軸負載資訊
        /// </summary>
        /// <returns></returns>
        public Task<SpindleLoadXmlOutput> GetSpindleLoadAsync()
        {
            return Task.Run<SpindleLoadXmlOutput>(() => GetSpindleLoad());
        }
        public SpindleLoadXmlOutput GetSpindleLoad()
        {
            SpindleLoadXmlInput req = new SpindleLoadXmlInput();

            SpindleLoadXmlOutput response = new SpindleLoadXmlOutput();
            // Each spindle read is its own connection, so load, speed and temperature are not
            // sampled together.
            response = DoService<SpindleLoadXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 5.7 目前機台主軸速度資訊
        /// </summary>
        /// <returns></returns>
        public Task<SpindleSpeedXmlOutput> GetSpindleSpeedAsync()
        {
            return Task.Run<SpindleSpeedXmlOutput>(() => GetSpindleSpeed());
        }
        public SpindleSpeedXmlOutput GetSpindleSpeed()
        {
            SpindleSpeedXmlInput req = new SpindleSpeedXmlInput();

            SpindleSpeedXmlOutput response = new SpindleSpeedXmlOutput();
            response = DoService<SpindleSpeedXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 5.8 主軸溫度
        /// </summary>
        /// <returns></returns>
        public Task<SpindleTempXmlOutput> GetSpindleTempAsync()
        {
            return Task.Run<SpindleTempXmlOutput>(() => GetSpindleTemp());
        }
        public SpindleTempXmlOutput GetSpindleTemp()
        {
            SpindleTempXmlInput req = new SpindleTempXmlInput();

            SpindleTempXmlOutput response = new SpindleTempXmlOutput();
            response = DoService<SpindleTempXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 6.2 取得機台刀偏標題資料
        /// </summary>
        /// <returns></returns>
        public Task<OffsetTitleXmlOutput> GetOffsetTitleAsync()
        {
            return Task.Run<OffsetTitleXmlOutput>(() => GetOffsetTitle());
        }
        public OffsetTitleXmlOutput GetOffsetTitle()
        {
            OffsetTitleXmlInput req = new OffsetTitleXmlInput();

            OffsetTitleXmlOutput response = new OffsetTitleXmlOutput();
            // Title data is read separately from the values that GetOffsetData returns; the two
            // are matched only by the caller.
            response = DoService<OffsetTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 6.3 取得刀偏資料
        /// </summary>
        /// <returns></returns>
        public Task<OffsetAllXmlOutput> GetOffsetDataAsync()
        {
            return Task.Run<OffsetAllXmlOutput>(() => GetOffsetData());
        }
        public OffsetAllXmlOutput GetOffsetData()
        {
            OffsetAllXmlInput req = new OffsetAllXmlInput();
            OffsetAllXmlOutput output = new OffsetAllXmlOutput();
            // Uses the model overload of callService directly instead of DoService, because the
            // reply is read as raw XML rather than deserialized.
            string response = callService(req);

            // Every element named Offset anywhere in the reply becomes one dictionary, in document
            // order. A reply that is not well-formed XML throws XmlException.
            IEnumerable<XElement> allOffsetGroup = XElement.Parse(response).Descendants("Offset");

            foreach (XElement offsetGroup in allOffsetGroup)
                output.OffsetDataList.Add(offsetGroup.Descendants().ToDictionary(element => element.Name.LocalName, element => Convert.ToDouble(element.Value)));

            return output;
        }

        /// <summary>
        /// 6.4 設定刀偏資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetOffsetData(SetOffsetSingleXmlInput xmlInput)
        {
            // The model is serialized and then reparsed so that numbered value elements can be
            // appended to it as XML.
            string xmlString = XmlParser.Serialize(xmlInput);
            XDocument request = XDocument.Parse(xmlString);

            //custom node add to new data......
            XElement paraElement = request.Root.Descendants("Para").First();
            // The first Para element under the root receives a new empty Offset child. If the
            // serialized XML has no Para, First throws InvalidOperationException on the line
            // above.
            paraElement.Add(new XElement("Offset"));
            // This picks the first Offset under Para, which is the one just added only when the
            // serialized Para held none already.
            XElement offsetElement = paraElement.Descendants("Offset").First();

            // The dictionary keys are dropped; only the values are sent, numbered in the order
            // Values enumerates them.
            double[] values = xmlInput.Para.Offset.Values.ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                // Example: values {0.5, -1.25} produce <C1>0.5</C1><C2>-1.25</C2>. XElement
                // formats doubles with XmlConvert, so the decimal point is '.' regardless of
                // culture.
                offsetElement.Add(new XElement(string.Format("C{0}", i + 1), values[i]));
            }

            // The raw string overload places the keys by element name, in the first ConnKey and
            // Pwd elements, instead of through model properties.
            string strResponse = callService(request.ToString());
            // A reply that cannot be deserialized gives null, and reading ErrCode then throws
            // NullReferenceException to the caller.
            SetOffsetSingleXmlOutput response = XmlParser.Deserialize<SetOffsetSingleXmlOutput>(strResponse);

            return response.ErrCode;
        }

        /// <summary>
        /// 6.6 取得機台座標標題資料
        /// </summary>
        /// <returns></returns>
        public Task<WorkCoordTitleXmlOutput> GetWorkCoordTitleAsync()
        {
            return Task.Run<WorkCoordTitleXmlOutput>(() => GetWorkCoordTitle());
        }
        public WorkCoordTitleXmlOutput GetWorkCoordTitle()
        {
            WorkCoordTitleXmlInput req = new WorkCoordTitleXmlInput();

            WorkCoordTitleXmlOutput response = new WorkCoordTitleXmlOutput();
            // Deserialized normally, unlike GetWorkCoordData which parses the reply by hand.
            response = DoService<WorkCoordTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 6.7 取得工件座標偏移資料
        /// </summary>
        /// <returns></returns>
        public Task<WorkCoordAllXmlOutput> GetWorkCoordDataAsync()
        {
            return Task.Run<WorkCoordAllXmlOutput>(() => GetWorkCoordData());
        }
        public WorkCoordAllXmlOutput GetWorkCoordData()
        {
            WorkCoordAllXmlInput req = new WorkCoordAllXmlInput();
            WorkCoordAllXmlOutput output = new WorkCoordAllXmlOutput();

            // Raw reply text is needed because each WorkData block is split into a name and an
            // axis dictionary below.
            string response = callService(req);
            IEnumerable<XElement> allWorkData = XElement.Parse(response).Descendants("WorkData");
            foreach (XElement workData in allWorkData)
            {
                // Each WorkData must contain a CoordName element or First throws. The name and the
                // axis dictionary are added together, so CoordNameList[i] and WorkDataList[i]
                // describe the same coordinate set.
                output.CoordNameList.Add(workData.Descendants().Where(node => node.Name.LocalName == "CoordName").First().Value);
                // Only elements whose local name contains "Axis" are kept, so CoordName is
                // excluded. Values parse with the current culture, as in GetOffsetData.
                output.WorkDataList.Add(workData.Descendants().Where(node => node.Name.LocalName.Contains("Axis")).ToDictionary(element => element.Name.LocalName, element => Convert.ToDouble(element.Value)));
            }

            return output;
        }

        /// <summary>
        /// 6.8 設定工件座標偏移資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetWorkCoordData(SetWorkCoordSingleXmlInput xmlInput)
        {
            string xmlString = XmlParser.Serialize(xmlInput);
            XDocument request = XDocument.Parse(xmlString);

            //custom node add to new data......
            XElement paraElement = request.Root.Descendants("Para").First();
            // CoordName is added before WorkData, so it precedes the axis values inside Para.
            paraElement.Add(new XElement("CoordName", xmlInput.Para.CoordName));
            paraElement.Add(new XElement("WorkData"));
            XElement offsetElement = paraElement.Descendants("WorkData").First();

            double[] values = xmlInput.Para.WorkData.Values.ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                // Numbering starts at 1: three values give Axis1, Axis2 and Axis3, in the order
                // Values enumerates them.
                offsetElement.Add(new XElement(string.Format("Axis{0}", i + 1), values[i]));
            }
            string strResponse = callService(request.ToString());
            // The reply is read with the offset output type; only its ErrCode is used.
            SetOffsetSingleXmlOutput response = XmlParser.Deserialize<SetOffsetSingleXmlOutput>(strResponse);

            return response.ErrCode;
        }

        /// <summary>
        /// 6.12 取得巨集變數
        /// </summary>
        /// <returns></returns>
        public Task<MacroAllXmlOutput> GetMacroDataAsync()
        {
            return Task.Run<MacroAllXmlOutput>(() => GetMacroData());
        }
        public MacroAllXmlOutput GetMacroData()
        {
            MacroAllXmlInput req = new MacroAllXmlInput();

            MacroAllXmlOutput response = new MacroAllXmlOutput();
            // Returned as deserialized; no dictionary conversion is done for macro values.
            response = DoService<MacroAllXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 6.13 設定巨集變數
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetMacroData(SetMacroSingleXmlInput xmlInput)
        {
            // Unlike the other setters, the model is sent exactly as serialized, with no elements
            // added.
            SetMacroSingleXmlOutput response = DoService<SetMacroSingleXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 7.2 取得刀具標題資料
        /// </summary>
        /// <returns></returns>
        public Task<ToolTitleXmlOutput> GetToolTitleAsync()
        {
            return Task.Run<ToolTitleXmlOutput>(() => GetToolTitle());
        }
        public ToolTitleXmlOutput GetToolTitle()
        {
            ToolTitleXmlInput req = new ToolTitleXmlInput();

            ToolTitleXmlOutput response = new ToolTitleXmlOutput();
            // Same single-exchange pattern as the offset and coordinate title reads.
            response = DoService<ToolTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 7.3 取得刀具資料
        /// </summary>
        /// <returns></returns>
        public Task<ToolDataXmlOutput> GetToolDataAsync()
        {
            return Task.Run<ToolDataXmlOutput>(() => GetToolData());
        }
        public ToolDataXmlOutput GetToolData()
        {
            ToolDataXmlInput req = new ToolDataXmlInput();
            ToolDataXmlOutput output = new ToolDataXmlOutput();
            // Raw reply text is read so that each ToolData block can become a dictionary.
            string response = callService(req);

            IEnumerable<XElement> allDateGroup = XElement.Parse(response).Descendants("ToolData");

            // Tool values stay strings, so no numeric parsing or culture rules apply. Duplicate
            // child names still throw ArgumentException.
            foreach (XElement toolGroup in allDateGroup)
                output.ToolDataList.Add(toolGroup.Descendants().ToDictionary(element => element.Name.LocalName, element => element.Value));

            return output;
        }

        public Task<ToolDataSiemensXmlOutput> GetToolDataSiemensAsync()
        {
            return Task.Run<ToolDataSiemensXmlOutput>(() => GetToolDataSiemens());
        }
        public ToolDataSiemensXmlOutput GetToolDataSiemens()
        {
            ToolDataSiemensXmlInput req = new ToolDataSiemensXmlInput();
            ToolDataSiemensXmlOutput response = new ToolDataSiemensXmlOutput();
            // Returned as deserialized, unlike GetToolData which builds dictionaries from the raw
            // reply.
            response = DoService<ToolDataSiemensXmlOutput>(req);

            return response;
        }

        public Task<ToolEdgeParameterSiemensXmlOutput> GetToolEdgeParameterSiemensAsync(string no)
        {
            return Task.Run<ToolEdgeParameterSiemensXmlOutput>(() => GetToolEdgeParameterSiemens(no));
        }
        public ToolEdgeParameterSiemensXmlOutput GetToolEdgeParameterSiemens(string no)
        {
            ToolEdgeParameterSiemensXmlInput req = new ToolEdgeParameterSiemensXmlInput();
            // The tool number is set on the request object itself, not under Para.
            req.ToolMemeryNo = no;
            ToolEdgeParameterSiemensXmlOutput response = new ToolEdgeParameterSiemensXmlOutput();
            response = DoService<ToolEdgeParameterSiemensXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 7.4 設定刀具資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetToolData(SetToolDataXmlInput xmlInput)
        {
            string xmlString = XmlParser.Serialize(xmlInput);
            XDocument request = XDocument.Parse(xmlString);

            //custom node add to new data......
            XElement paraElement = request.Root.Descendants("Para").First();
            // Same construction as SetOffsetData, but with string values placed under a ToolData
            // element.
            paraElement.Add(new XElement("ToolData"));
            XElement offsetElement = paraElement.Descendants("ToolData").First();

            string[] values = xmlInput.Para.ToolData.Values.ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                offsetElement.Add(new XElement(string.Format("C{0}", i + 1), values[i]));
            }

            string strResponse = callService(request.ToString());
            SetToolDataXmlOutput response = XmlParser.Deserialize<SetToolDataXmlOutput>(strResponse);

            return response.ErrCode;
        }

        /// <summary>
        /// 7.7 取得刀桿標題資料
        /// </summary>
        /// <returns></returns>
        public Task<PocketTitleXmlOutput> GetPocketTitleAsync()
        {
            return Task.Run<PocketTitleXmlOutput>(() => GetPocketTitle());
        }
        public PocketTitleXmlOutput GetPocketTitle()
        {
            PocketTitleXmlInput req = new PocketTitleXmlInput();
            PocketTitleXmlOutput response = new PocketTitleXmlOutput();
            // Pocket titles are a separate round trip from GetPocketData.
            response = DoService<PocketTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 7.8 取得刀桿資料(彈刀)
        /// </summary>
        /// <returns></returns>
        public Task<PocketDataXmlOutput> GetPocketDataAsync()
        {
            return Task.Run<PocketDataXmlOutput>(() => GetPocketData());
        }
        public PocketDataXmlOutput GetPocketData()
        {
            PocketDataXmlInput req = new PocketDataXmlInput();
            PocketDataXmlOutput output = new PocketDataXmlOutput();
            // Parsed by hand like GetToolData, with string values.
            string response = callService(req);

            IEnumerable<XElement> allDateGroup = XElement.Parse(response).Descendants("PocketData");

            foreach (XElement toolGroup in allDateGroup)
                output.PocketDataList.Add(toolGroup.Descendants().ToDictionary(element => element.Name.LocalName, element => element.Value));

            return output;
        }

        /// <summary>
        /// 7.9 設定刀桿資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetPocketData(SetPocketDataXmlInput xmlInput)
        {
            string xmlString = XmlParser.Serialize(xmlInput);
            XDocument request = XDocument.Parse(xmlString);

            //custom node add to new data......
            XElement paraElement = request.Root.Descendants("Para").First();
            // The container element here is named Pocket, while GetPocketData reads blocks named
            // PocketData. Values are numbered C1, C2 and so on.
            paraElement.Add(new XElement("Pocket"));
            XElement offsetElement = paraElement.Descendants("Pocket").First();

            string[] values = xmlInput.Para.PocketData.Values.ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                offsetElement.Add(new XElement(string.Format("C{0}", i + 1), values[i]));
            }

            string strResponse = callService(request.ToString());
            // The reply is deserialized with the tool-data output type; only ErrCode is read.
            SetToolDataXmlOutput response = XmlParser.Deserialize<SetToolDataXmlOutput>(strResponse);

            return response.ErrCode;
        }

        /// <summary>
        /// 7.10 取得刀桿標題資料
        /// </summary>
        /// <returns></returns>
        public Task<PresetTitleXmlOutput> GetPresetTitleAsync(string preserName)
        {
            return Task.Run<PresetTitleXmlOutput>(() => GetPresetTitle(preserName));
        }
        public PresetTitleXmlOutput GetPresetTitle(string preserName)
        {
            PresetTitleXmlInput req = new PresetTitleXmlInput();
            // The preset name is the only parameter, and it selects which title set the service
            // returns.
            req.Para.PresetName = preserName;
            PresetTitleXmlOutput response = new PresetTitleXmlOutput();
            response = DoService<PresetTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 7.11 取得刀桿資料(彈刀)
        /// </summary>
        /// <returns></returns>
        public Task<PresetDataXmlOutput> GetPresetDataAsync(string preserName)
        {
            return Task.Run<PresetDataXmlOutput>(() => GetPresetData(preserName));
        }
        public PresetDataXmlOutput GetPresetData(string preserName)
        {
            PresetDataXmlInput req = new PresetDataXmlInput();
            // The same name filter as GetPresetTitle, so titles and data for one preset come from
            // matching requests.
            req.Para.PresetName = preserName;
            PresetDataXmlOutput output = new PresetDataXmlOutput();
            string response = callService(req);

            // Each PresetData block becomes one dictionary of string values, in document order.
            IEnumerable<XElement> allDateGroup = XElement.Parse(response).Descendants("PresetData");

            foreach (XElement toolGroup in allDateGroup)
                output.PresetDataList.Add(toolGroup.Descendants().ToDictionary(element => element.Name.LocalName, element => element.Value));

            return output;
        }

        /// <summary>
        /// 7.12 設定刀桿資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetPresetData(SetPresetDataXmlInput xmlInput)
        {
            string xmlString = XmlParser.Serialize(xmlInput);
            XDocument request = XDocument.Parse(xmlString);

            //custom node add to new data......
            XElement paraElement = request.Root.Descendants("Para").First();
            // PresetData is the element name here, the same name the reader parses.
            paraElement.Add(new XElement("PresetData"));
            XElement offsetElement = paraElement.Descendants("PresetData").First();

            string[] values = xmlInput.Para.PresetData.Values.ToArray();
            for (int i = 0; i < values.Length; i++)
            {
                offsetElement.Add(new XElement(string.Format("C{0}", i + 1), values[i]));
            }

            string strResponse = callService(request.ToString());
            SetToolDataXmlOutput response = XmlParser.Deserialize<SetToolDataXmlOutput>(strResponse);

            return response.ErrCode;
        }

        /// <summary>
        /// 8.2 讀取機台刀具保養標題資料
        /// </summary>
        /// <returns></returns>
        public Task<MaintTitleXmlOutput> GetMaintTitleAsync()
        {
            return Task.Run<MaintTitleXmlOutput>(() => GetMaintTitle());
        }
        public MaintTitleXmlOutput GetMaintTitle()
        {
            MaintTitleXmlInput req = new MaintTitleXmlInput();

            MaintTitleXmlOutput response = new MaintTitleXmlOutput();
            // Maintenance titles and data are fetched in two separate exchanges.
            response = DoService<MaintTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 8.3 讀取機台刀具保養資料
        /// </summary>
        /// <returns></returns>
        public Task<MaintAllXmlOutput> GetMaintDataAsync()
        {
            return Task.Run<MaintAllXmlOutput>(() => GetMaintData());
        }
        public MaintAllXmlOutput GetMaintData()
        {
            MaintAllXmlInput req = new MaintAllXmlInput();

            MaintAllXmlOutput response = new MaintAllXmlOutput();
            response = DoService<MaintAllXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 8.4 新增機台刀具保養資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int AddMaintData(AddMaintSingleXmlInput xmlInput)
        {
            // The caller's model is sent unchanged apart from the keys that callService writes
            // into it.
            AddMaintSingleXmlOutput response = DoService<AddMaintSingleXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 8.5 設定機台刀具保養資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetMaintData(SetMaintSingleXmlInput xmlInput)
        {
            SetMaintSingleXmlOutput response = DoService<SetMaintSingleXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 8.6 設定機台刀具保養資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetMaintUseTime(SetMaintSingleUseTimeXmlInput xmlInput)
        {
            SetMaintSingleUseTimeXmlOutput response = DoService<SetMaintSingleUseTimeXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 8.7 刪除機台刀具保養資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int DelMaintData(DelMaintSingleXmlInput xmlInput)
        {
            DelMaintSingleXmlOutput response = DoService<DelMaintSingleXmlOutput>(xmlInput);
            // Deletion reports only the service's ErrCode. A null reply throws
            // NullReferenceException.
            return response.ErrCode;
        }

        /// <summary>
        /// 9.2 讀取機台刀具管理標題資料
        /// </summary>
        /// <returns></returns>
        public Task<ToolManageTitleXmlOutput> GetToolsTitleAsync()
        {
            return Task.Run<ToolManageTitleXmlOutput>(() => GetToolsTitle());
        }
        public ToolManageTitleXmlOutput GetToolsTitle()
        {
            ToolManageTitleXmlInput req = new ToolManageTitleXmlInput();

            ToolManageTitleXmlOutput response = new ToolManageTitleXmlOutput();
            // Same single-exchange pattern as the other title reads.
            response = DoService<ToolManageTitleXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 9.3 讀取機台刀具管理資料
        /// </summary>
        /// <returns></returns>
        public Task<ToolManageAllXmlOutput> GetToolsDataAsync()
        {
            return Task.Run<ToolManageAllXmlOutput>(() => GetToolsData());
        }
        public ToolManageAllXmlOutput GetToolsData()
        {
            ToolManageAllXmlInput req = new ToolManageAllXmlInput();

            ToolManageAllXmlOutput response = new ToolManageAllXmlOutput();
            response = DoService<ToolManageAllXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 9.4 新增機台刀具管理資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int AddToolData(AddToolManageSingleXmlInput xmlInput)
        {
            AddToolManageSingleXmlOutput response = DoService<AddToolManageSingleXmlOutput>(xmlInput);
            // The add, set and delete calls that follow all return the service's ErrCode with no
            // local checks.
            return response.ErrCode;
        }

        /// <summary>
        /// 9.5 設定機台刀具管理資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetToolManageData(SetToolManageSingleXmlInput xmlInput)
        {
            SetToolManageSingleXmlOutput response = DoService<SetToolManageSingleXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 9.6 設定機台刀具管理資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetToolCycleTime(SetToolSingleCycleTimeXmlInput xmlInput)
        {
            SetToolSingleCycleTimeXmlOutput response = DoService<SetToolSingleCycleTimeXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 9.7 設定機台刀具管理資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int SetToolPartCount(SetToolSinglePartCountXmlInput xmlInput)
        {
            SetToolSinglePartCountXmlOutput response = DoService<SetToolSinglePartCountXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 9.8 刪除機台刀具管理資料
        /// </summary>
        /// <param name="xmlInput"></param>
        /// <returns></returns>
        public int DelToolData(DelToolSingleXmlInput xmlInput)
        {
            DelToolSingleXmlOutput response = DoService<DelToolSingleXmlOutput>(xmlInput);
            return response.ErrCode;
        }

        /// <summary>
        /// 11.2   利用此Service取得機台PLC版本
        /// </summary>
        /// <returns></returns>
        public Task<PlcVerXmlOutput> GetPlcVersionAsync()
        {
            return Task.Run<PlcVerXmlOutput>(() => GetPlcVersion());
        }
        public PlcVerXmlOutput GetPlcVersion()
        {
            PlcVerXmlInput req = new PlcVerXmlInput();

            PlcVerXmlOutput response = new PlcVerXmlOutput();
            // No parameters are sent; the version comes entirely from the reply.
            response = DoService<PlcVerXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 11.3   取得PLC Address可監控的地址
        /// </summary>
        /// <param name="addr"></param>
        /// <returns></returns>
        public Task<PlcAddrXmlOutput> GetPlcAddressAsync(string addr)
        {
            return Task.Run<PlcAddrXmlOutput>(() => GetPlcAddress(addr));
        }
        public PlcAddrXmlOutput GetPlcAddress(string addr)
        {
            PlcAddrXmlInput req = new PlcAddrXmlInput();
            PlcAddrXmlOutput response = new PlcAddrXmlOutput();
            // The address text is passed through unvalidated; the service decides whether it is
            // monitorable.
            req.Para.Addr = addr;
            response = DoService<PlcAddrXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 11.4   取得PLC Address資料
        /// </summary>
        /// <param name="paraList"></param>
        /// <returns></returns>
        public Task<PlcStatusXmlOutput> GetPlcStatusAsync(List<PlcStatusParameter> paraList)
        {
            return Task.Run<PlcStatusXmlOutput>(() => GetPlcStatus(paraList));
        }
        public PlcStatusXmlOutput GetPlcStatus(List<PlcStatusParameter> paraList)
        {
            PlcStatusXmlInput req = new PlcStatusXmlInput();

            PlcStatusXmlOutput response = new PlcStatusXmlOutput();
            // The caller's list is assigned, not copied. Changes made before the task runs change
            // what is sent.
            req.ParaList = paraList;
            response = DoService<PlcStatusXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 11.5   資料修改
        /// </summary>
        /// <param name="paraList"></param>
        /// <returns></returns>
        public Task<SetPlcStatusXmlOutput> SetPlcStatusAsync(List<SetPlcStatus> paraList)
        {
            return Task.Run<SetPlcStatusXmlOutput>(() => SetPlcStatus(paraList));
        }
        public SetPlcStatusXmlOutput SetPlcStatus(List<SetPlcStatus> paraList)
        {
            SetPlcStatusXmlInput req = new SetPlcStatusXmlInput();

            SetPlcStatusXmlOutput response = new SetPlcStatusXmlOutput();
            // As with GetPlcStatus, the list reference itself goes into the request.
            req.Para.PlcStatusList = paraList;
            response = DoService<SetPlcStatusXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 11.2   利用此Service取得機台PLC狀態資料
        /// </summary>
        /// <param name="paraList"></param>
        /// <returns></returns>
        public Task<PlcStatusSiemensXmlOutput> GetPlcStatusSiemensAsync(List<PlcStatusSiemensParameter> paraList)
        {
            return Task.Run<PlcStatusSiemensXmlOutput>(() => GetPlcStatusSiemens(paraList));
        }
        public PlcStatusSiemensXmlOutput GetPlcStatusSiemens(List<PlcStatusSiemensParameter> paraList)
        {
            PlcStatusSiemensXmlInput req = new PlcStatusSiemensXmlInput();

            PlcStatusSiemensXmlOutput response = new PlcStatusSiemensXmlOutput();
            req.ParaList = paraList;
            // Same shape as GetPlcStatus with the Siemens parameter and output types.
            response = DoService<PlcStatusSiemensXmlOutput>(req);

            return response;
        }

        /// <summary>
        /// 執行 Service 可回傳 Null. 如回覆無法解析. 連線發生錯誤時擲回例外.
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="input"></param>
        /// <returns></returns>
        public T DoService<T>(BaseXmlInput input)
        {
            // Connection and socket errors propagate from here as exceptions. Only a reply that
            // fails to deserialize leads to a null result.
            string response = callService(input);
            return XmlParser.Deserialize<T>(response);
        }

        private string callService(string msg)
        {
            string strResult = string.Empty;
            // Parsing the caller's XML lets the keys be written by element name. Malformed input
            // throws XmlException before any connection opens.
            XDocument xRequest = XDocument.Parse(msg);
            XElement xmlRequest = xRequest.Root;

            // Client Auth
            if (xmlRequest.Descendants("ConnKey").Count() > 0)
                xmlRequest.Descendants("ConnKey").First().Value = _connKey;
            // Only the first ConnKey and the first Pwd anywhere in the document receive the stored
            // keys. A request lacking either element is sent without that key.
            if (xmlRequest.Descendants("Pwd").Count() > 0)
                xmlRequest.Descendants("Pwd").First().Value = _writeKey;

            // XDocument.ToString omits the XML declaration and indents the output, so the text
            // sent can differ in layout from the input string.
            string strRequest = xRequest.ToString();
            // Parsing is repeated on every call. An IPv6 literal parses but does not match the
            // InterNetwork socket below, so Connect then fails.
            IPAddress ipAddress = IPAddress.Parse(_ip);
            IPEndPoint remoteEP = new IPEndPoint(ipAddress, _port);

            using (Socket sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                // Connect blocks until connected or throws SocketException. No timeout is set
                // here, so an unreachable host holds the calling thread for the system connect
                // timeout.
                sender.Connect(remoteEP);

                if (sender.Connected)
                {
                    // The request is written once and the reply read to end of stream on the same
                    // socket, so one connection carries exactly one exchange.
                    sendMessage(strRequest, sender);
                    strResult = receiveMessage(sender);
                }
                // Dispose at the end of the using block also closes the socket; Close here only
                // ends it earlier.
                sender.Close();
            }
            return strResult;
        }
        private string callService(BaseXmlInput input)
        {
            string strResult = string.Empty;
            // The keys are set on the caller's input object, so after the call the passed model
            // carries the connection and write keys.
            input.ConnKey = _connKey;
            input.WriteKey = _writeKey;

            // Serialized after the keys are set, so both are part of the request text.
            string strRequest = XmlParser.Serialize(input);
            IPAddress ipAddress = IPAddress.Parse(_ip);
            IPEndPoint remoteEP = new IPEndPoint(ipAddress, _port);

            using (Socket sender = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp))
            {
                // Same blocking connect as the string overload; a failure throws before anything
                // is sent.
                sender.Connect(remoteEP);

                if (sender.Connected)
                {
                    sendMessage(strRequest, sender);
                    strResult = receiveMessage(sender);
                }
                sender.Close();
            }
            return strResult;
        }
        /// <summary>
        /// Resolves file against basePath and returns the absolute path only if it lies strictly
        /// inside basePath; otherwise it returns null, which every caller treats as a refusal.
        /// </summary>
        private static string combineInFolder(string basePath, string file)
        {
            // A null or empty basePath means the process's current directory.
            string root = Path.GetFullPath(String.IsNullOrEmpty(basePath) ? "." : basePath);
            // GetFullPath collapses "." and ".." segments. A rooted file argument replaces root in
            // Path.Combine, and the prefix test then rejects it unless it lies under root.
            string fullPath = Path.GetFullPath(Path.Combine(root, file));
            // The added separator stops a sibling folder from passing: root "C:\nc" gives prefix
            // "C:\nc\", so "C:\nc2\a.nc" fails where a bare StartsWith would pass. A file
            // resolving to root itself, such as "" or ".", also fails.
            string prefix = root.EndsWith(Path.DirectorySeparatorChar.ToString()) ? root : root + Path.DirectorySeparatorChar;
            // The comparison ignores case, so "C:\NC\a.nc" counts as inside "C:\nc".
            if (!fullPath.StartsWith(prefix, StringComparison.OrdinalIgnoreCase)) return null;
            return fullPath;
        }
        private void sendMessage(string msg, Socket socket)
        {
            if (socket.Connected)
            {
                // UTF-8 without a byte order mark, matching the decoding in receiveMessage.
                byte[] sendByte = Encoding.UTF8.GetBytes(msg);
                // One Send call with no flags. No length prefix or terminator is added, so the end
                // of the request is known to the server only from the XML text itself.
                socket.Send(sendByte, sendByte.Length, 0);
            }
        }
        private string receiveMessage(Socket socket)
        {
            string strResult = String.Empty;
            int count = 0;
            // All chunks accumulate before decoding, so a multi-byte UTF-8 character split across
            // two Receive calls is still decoded correctly.
            MemoryStream received = new MemoryStream();
            while (true)
            {
                byte[] receiveByte = new byte[8192];
                // Receive blocks until data arrives or the peer shuts down its side. A return of 0
                // is the only normal exit, so a server that keeps the connection open stalls the
                // call.
                count = socket.Receive(receiveByte);
                if (count <= 0) break;
                received.Write(receiveByte, 0, count);
            }
            // Example: replies arriving as 8192, 8192 and 300 bytes give a 16684-byte buffer,
            // decoded in one pass. If the server sends nothing before closing, the result is an
            // empty string.
            strResult = Encoding.UTF8.GetString(received.ToArray());

            return strResult;
        }
    }
}
