/*
 * Wraps controller access in one class whose every member branches on m_IsNeedRemoteServer: the
 * parameterless constructor selects the in-process Cnc API, and an IP constructor selects
 * RemoteCnc calls over the m_TCPClientLink handle that Connect creates. Getters turn status words,
 * R registers, parameters and variables into strings or scaled values. Per-axis members share
 * lazily cached axis tables, read once per object, that map display positions to controller axis
 * IDs. Transfers are asynchronous: FileUpload and FileDownload start a library object and return
 * at once, and its Stopped event later disposes it, records an error code and sets the done flag
 * that callers poll.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using Calleno.OpenCNC;

namespace EvdaNex
{
    /// <summary>
    /// CALLENO 資料處理物件
    /// 例行
    /// 1. 設定IP位置
    ///   A.開起時候就設定好 JaldaTo objSyn = new JaldaTo("127.0.0.1");
    ///   B.不帶IP建立物件，則直接存取本機CNC
    /// 2.透過 Connect() 連結，再以 IsConnected() 判斷是否已經成功可存取cnc資料
    /// 
    /// 刪除檔案
    /// 1.DelCncFile(strPath)
    ///   
    /// 上傳檔案
    /// 1.Upload
    ///   A.設定上傳的來源，與目標路徑 objSyn.UploadNCFile(strSrcPath, strTarPath)
    ///   B.開始上傳成功，則回傳值為0
    ///   若要確認是否結束，可撰寫時間軸方式定時偵測，範例如下
    ///   C.timer 偵測方式
    ///   private void Timer1_Tick(object sender, EventArgs e)
    ///   {
    ///     lblShowUploadCount.Text = Convert.ToString(objEvdaNex.FileUploadCurrentProgress);
    ///     if (objEvdaNex.FileUploadDone == false)
    ///         return;
    ///     Timer1.Enabled = false;
    ///   }
    ///   
    /// 下載檔案
    /// Download 與 Upload 方式相同
    /// 1.Download
    ///   A.設定下載的來源，與目標路徑 objSyn.DownloadNCFile(strSrcPath, strTarPath)
    ///   B.開始下載成功，則回傳值為0
    ///   C.以 FileDownloadCurrentProgress 與 FileDownloadDone 定時偵測
    ///   
    /// 6. 透過 DisConnect() 結束應用程式連結
    /// </summary>
    public class JaldaTo : MarshalByRefObject, IDisposable
    {

        /// <summary>
        /// Number of USB disk slots probed. getUSBPath turns slot 0 into \USBDisk and slots 1 to 8
        /// into \USBDisk2 through \USBDisk9, and isUSBExist holds one flag per slot.
        /// </summary>
        private const int USB_Count = 9;
        /// <summary>
        /// Link timeout used by the constructor that takes only an IP address; Connect hands it
        /// unchanged to MULTITCPAddLink.
        /// </summary>
        private const uint TIMEOUT = 1000;

        #region Private Enum
        /// <summary>
        /// Use-time status codes; GetStatusMeaning casts its argument to this enum to choose a
        /// label.
        /// </summary>
        private enum EUTStatusCode
        {
            DT_NoTimeLimit = 0,		/* 全無限時控制. */
            DT_ModifyTime = 2,		/* 時間被修改了. */
            DT_TimeOut = 3,			/* 超過使用限時. */
            DT_CountDown = 4,		/* 限時倒數計時(剩不到24小時). */

            DT_InTimeLimit = 100,	/* 限時內. */
        };
        #endregion Private Enum

        #region Public Enum

        /// <summary>
        /// Status values for the Int16 results of this class. 0 means success, and members here
        /// return NotSupported, VersionMismach, SocketError, NoUSB, USBEmpty and
        /// ErrorFunctionNotExecuted themselves. Many other methods return a bare -1, which has the
        /// same value as CNCBusy.
        /// </summary>
        public enum ErrorCode
        {
            NotSupported = -18,		//!< 指令未實作
            ProtocolError = -17,		//!< Protocol Error
            SocketError = -16,		//!< Socket 有問題
            DLLFileError = -15,		//!< 讀取DLL檔有問題
            USBEmpty = -14,		//!< USB沒有檔案
            NoUSB = -13,		//!< 沒有USB
            HandleNumberError = -8,		//!< 不正確的物件參照
            VersionMismach = -7,		//!< 版本不相容
            AbnormalLibraryState = -6,		//!< 不正常的數位物件狀態

            RestOrStopRequest = -2,		//!< 測試版本會返回此值
            CNCBusy = -1,		//!< 測試版本會返回此值


            NormalTermination = 0,		//!< 正常離開
            ErrorFunctionNotExecuted = 1,		//!< 功能無法執行，如遠端網路問題。
            ErrorDataBlockLength = 2,		//!< 不正確的資料長度( 如通訊資料長度，資料記憶體長度等等)。
            ErrorDataNumber = 3,		//!< 不正確的資料號碼( 如 Param Index, Macro index)。
            ErrorDataAttribute = 4,		//!< 不正確的資料屬性( 如要求 System Var 2200 則會發此錯誤)。
            ErrorData = 5,		//!< 不正確的資料指定。
            ErrorNoOption = 6,		//!< 沒有選件。
            ErrorWriteProtection = 7,		//!< 寫入記憶體失敗。
            ErrorMemoryOverflow = 8,		//!< 資料長度超出範圍。
            ErrorCNCParameter = 9,		//!< CNC Parameter 不正確。
            ErrorBufferEmptyOrFull = 10,		//!< 命令、 通訊資料是空的或是滿的。
            ErrorPathNumber = 11,		//!< 通道號碼不正確。
            ErrorCNCMode = 12,		//!< CNC 模式不正確。
            ErrorCNCExecutionReject = 13,		//!< CNC 無法執行功能。
            ErrorDataServer = 14,		//!< Server 功能不正確。
            ErrorAlarm = 15,		//!< CNC 有 Alarm。
            ErrorStop = 16,		//!< 此功能被停止。
            ErrorDataProtection = 17,		//!< 位址被保護。
            ErrorNotFoundMachineID = 18,		//!< 此伺服無法找到CNC機器編號。
            ErrorNoOut = 19,
        }
        #endregion Public Enum

        #region Private struce

        /// <summary>
        /// Inclusive integer range whose Length counts both ends: ScopeRange(1, 1999) has Length
        /// 1999 and (10000, 14095) has 4096. That count is what GetAllMacroData passes to
        /// GlobalVar.Dump.
        /// </summary>
        struct ScopeRange {
            public int Min, Max;
            public ScopeRange(int min, int max) {
                this.Min = min;
                this.Max = max;
            }
            public int Length {
                get { return (Max - Min + 1); }
            }
        };
        #endregion Private struce

        #region Private variable
        /// <summary>
        /// //可支援的軸總數
        /// </summary>
        private string[] m_SupportAxisName = null;
        private enum PLCDataType
        {
            Unknown = -1,
            Byte = 0,
            Short = 1,
            Int = 2,
        }

        /// <summary>
        /// 上傳檔案物件參考
        /// </summary>
        private OcApiTCP.FileSend m_FileUpload = null;
        /// <summary>
        /// 上傳檔案是否完成
        /// </summary>
        private bool m_FileUploadDone = true;
        ///us 上傳錯誤代碼
        private short m_FileUploadErrorCode = 0;
        /// <summary>
        /// 設定修改型態
        /// </summary>
        private Calleno.OpenCNC.OcApiTCP.TModifyMethods m_FileuploadModifyMethods;

        /// <summary>
        /// 下載檔案物件參考
        /// </summary>
        private OcApiTCP.FileDownload m_FileDownload = null;
        /// <summary>
        /// 下載檔案是否完成
        /// </summary>
        private bool m_FileDownloadDone = true;
        /// <summary>
        /// Result of the last finished download: 0 on success and SocketError otherwise.
        /// FileDownload resets it to 0 when a transfer starts, and FileDownload_Stopped writes the
        /// final value.
        /// </summary>
        private short m_FileDownloadErrorCode = 0;
        /// <summary>
        /// One flag per USB slot, allocated and filled only by checkAllUSBExist. It stays null
        /// until that method has run, and GetUSBDirFileInfo reads it without probing again.
        /// </summary>
        private bool[] isUSBExist;
        //USB相關
        private int m_nRetryNo;
        #endregion Private variable

        #region CNC Information

            #region 機床型號
            /// <summary>
            /// Cached model text; null means it has not been read yet.
            /// </summary>
            private string m_CNCModel = null;
        /// <summary>
        /// 機床型號
        /// </summary>
        public String CncModel {
            // The first read goes to the in-process API in local mode or over the link otherwise;
            // later calls return the cache without contacting the controller.
            get {
                if (m_CNCModel == null)
                {
                    if (m_IsNeedRemoteServer)
                    {
                        m_CNCModel = Calleno.OpenCNC.Cnc.OptionProtect.Model;
                    }
                    else
                    {
                        m_CNCModel = Calleno.OpenCNC.RemoteCnc.OptionProtect.Model(m_TCPClientLink);
                    }
                }
                return m_CNCModel;
            }
        }
        #endregion 機床型號

        #region 機台已啟用軸數
        /// <summary>
        /// 機台已啟用軸數
        /// </summary>
        public Int16 EnableAxes {
            // Count of enabled axes, which is the length of EnableAxisMappingID. Every per-axis
            // array this class returns has this many entries, in ascending axis ID order.
            get { return (Int16)EnableAxisMappingID.Length; }
        }
        #endregion 機台已啟用軸數

        #region CNC最大可支援軸數
        /// <summary>
        /// CNC最大可支援軸數
        /// </summary>
        public Int16 MaxAxes {
            // Not cached: each access asks the controller again. EnableAxisMappingID,
            // PrAxisCorrespond and PrAxisName use this value as the number of axis slots to scan
            // or read.
            get {
                if (m_IsNeedRemoteServer) return (Int16)Calleno.OpenCNC.Cnc.OptionProtect.getEnabledAxes();
                return (Int16)Calleno.OpenCNC.RemoteCnc.OptionProtect.getEnabledAxes(m_TCPClientLink);
            }
        }
        #endregion CNC最大可支援軸數

        #region 機台類型
        /// <summary>
        /// Cached machine type; null until first read.
        /// </summary>
        private string m_MachineType = null;
        /// <summary>
        /// 機台類型
        ///   回傳【LATHE】【MILL】
        /// </summary>
        public String MachineType {
            // The cached text drives the tool-offset methods, which upper-case it and compare it
            // with LATHE and MILL, returning -1 for any other value.
            get {
                if (m_MachineType == null){
                    if (m_IsNeedRemoteServer){
                        m_MachineType = Calleno.OpenCNC.Cnc.OptionProtect.Machine;                       
                    }else{
                        m_MachineType = Calleno.OpenCNC.RemoteCnc.OptionProtect.Machine(m_TCPClientLink);
                    }
                }
                return m_MachineType;
            }
        }
        #endregion 機台類型

        #region CNC版本編號
        /// <summary>
        /// CNC版本編號
        /// </summary>
        public string CNCVer {
            // Formats the first version record as major.minor.build and appends .private only when
            // the private part is above zero. Parts 1, 2, 3, 0 give 1.2.3, and parts 1, 2, 3, 4
            // give 1.2.3.4. The result is not cached.
            get {
                if(m_IsNeedRemoteServer){
                    Calleno.OpenCNC.TVersionInfo Ver = Calleno.OpenCNC.Cnc.Version[0];
                    string ver = "";
                    ver = Ver.nFileMajorPart + "." + Ver.nFileMinorPart + "." + Ver.nFileBuildPart;
                    if (Ver.nFilePrivatePart > 0)
                        ver += "." + Ver.nFilePrivatePart;
                    return ver;

                }else{
                    Calleno.OpenCNC.TVersionInfo[] Ver = Calleno.OpenCNC.RemoteCnc.GetVersionInfo(m_TCPClientLink);
                    // A null version array over the link yields an empty string; the local branch
                    // indexes Version[0] directly.
                    if (Ver == null) return "";
                    string ver = "";
                    ver = Ver[0].nFileMajorPart + "." + Ver[0].nFileMinorPart + "." + Ver[0].nFileBuildPart;
                    if (Ver[0].nFilePrivatePart > 0)
                        ver += "." + Ver[0].nFilePrivatePart;
                    return ver;
                }
            }
        }
        #endregion CNC版本編號

        #region CNC序號
        /// <summary>
        /// Cached serial text, read once like the model and machine type.
        /// </summary>
        string m_SerialNo = null;
        /// <summary>
        /// CNC序號
        ///   回傳字串(20位)
        /// </summary>
        public String SeriesNo {
            get {
                if (m_SerialNo == null){
                    if (m_IsNeedRemoteServer){
                        m_SerialNo = Calleno.OpenCNC.Cnc.OptionProtect.SerialNo;
                    }else{
                        m_SerialNo = Calleno.OpenCNC.RemoteCnc.OptionProtect.SerialNo(m_TCPClientLink);
                    }
                }
                return m_SerialNo;
            }
        }
        #endregion CNC序號

        #region 機台已啟動的各軸軸名列表(含tool function軸)
        /// <summary>
        /// 機台已啟動的各軸軸名列表(含tool function軸)
        ///   回傳軸名字串陣列，已啟用的軸422 EnableAxes
        /// </summary>
        public String[] SupportAxisName {
            get {
                // Built once from AllAxisName, taking for each enabled position the name of the
                // axis ID it maps to. Enabled IDs 0, 1, 2 named X, Y, Z give X, Y, Z. The stored
                // array itself is returned, so a caller that edits it changes later results.
                if (m_SupportAxisName != null) return m_SupportAxisName;

                m_SupportAxisName = new string[EnableAxes];
                for (int i = 0; i < EnableAxes; i++){
                    m_SupportAxisName[i] = AllAxisName[EnableAxisMappingID[i]];
                }
                return m_SupportAxisName;
            }
        }
        #endregion 機台已啟動的各軸軸名列表(含tool function軸) 

        #region Mainboard Platform Name
        /// <summary>
        /// Cached board platform name; null until filled.
        /// </summary>
        private String m_MainBoardPlatformName = null;
        /// <summary>
        /// Mainboard Platform Name
        ///   回傳【H22】【H3】【H32】【H50】【H5】
        /// </summary>
        public String MainBoardPlatformName {
            get {
                // Only local mode fills the value; over the link nothing is read, so the property
                // stays null.
                if (m_MainBoardPlatformName == null && m_IsNeedRemoteServer){
                    m_MainBoardPlatformName = Calleno.OpenCNC.Cnc.Hardware.MainBoardPlatformName;
                }
                return m_MainBoardPlatformName;
            }
        }
        #endregion Mainboard Platform Name

        #region CNC 時限內容

        #region CNC限時狀態
        /// <summary>
        /// CNC限時狀態
        ///   使用限時狀態代碼【Status】
        /// </summary>
        public int TimeStatus {
            get {
                // Local mode returns Cnc.UseTime.Status, a code GetStatusMeaning can label;
                // otherwise the result is -1.
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.UseTime.Status;
                }
                else
                {
                    try
                    {
                        return -1;
                    }
                    catch
                    {
                        return -1;
                    }
                }
            }
        }
        #endregion CNC限時狀態

        #region CNC剩餘時間
        /// <summary>
        /// CNC剩餘時間
        ///   使用限時狀態代碼【RemainTime】
        /// </summary>
        public int TimeRemain {
            get {
                // Local mode returns Cnc.UseTime.TimeRemain; otherwise -1.
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.UseTime.TimeRemain;
                }
                else
                {
                    try
                    {
                        return -1;
                    }
                    catch
                    {
                        return -1;
                    }
                }
            }
        }
        #endregion CNC剩餘時間

        #region CNC限時設定
        /// <summary>
        /// CNC限時設定
        ///   回傳以小時為單位的設定時間
        /// </summary>
        public int TimeSet {
            get {
                // Local mode returns Cnc.UseTime.TimeSet; otherwise -1. GetEndDate takes this
                // value as its timeSet argument.
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.UseTime.TimeSet;
                }
                else
                {
                    try
                    {
                        return -1;
                    }
                    catch
                    {
                        return -1;
                    }
                }
            }
        }
        #endregion CNC限時設定

        #region CNC開始時間
        /// <summary>
        /// CNC開始時間
        ///   回傳以天為單位的設定時間
        /// </summary>
        public int TimeStart {
            get {
                // Local mode returns the packed start value that GetLongToDate and GetEndDate
                // unpack; otherwise -1.
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.UseTime.TimeStart;
                }
                else
                {
                    try
                    {
                        return -1;
                    }
                    catch
                    {
                        return -1;
                    }
                }
            }
        }
        #endregion CNC開始時間

        #region 對應使用時限狀態代碼
        /// <summary>
        /// Casts the number to EUTStatusCode and returns a fixed label from the switch. A number
        /// with no matching case, such as 1 or 5, yields "error".
        /// </summary>
        public string GetStatusMeaning(int timeStatus) {
            EUTStatusCode status = (EUTStatusCode)timeStatus;
            switch (status)
            {
                case EUTStatusCode.DT_NoTimeLimit:
                    return "DT_NoTimeLimit";
                case EUTStatusCode.DT_ModifyTime:
                    return "DT_ModifyTime";
                case EUTStatusCode.DT_TimeOut:
                    return "DT_TimeOut";
                case EUTStatusCode.DT_CountDown:
                    return "DT_CountDown";
                case EUTStatusCode.DT_InTimeLimit:
                    return "DT_InTimeLimit";
            };
            return "error";
        }
        #endregion 對應使用時限狀態代碼

        #region 由時間整數格式轉換成一般日期
        /// <summary>
        /// Unpacks the start value from three bit fields: year offset in bits 24-31, zero-based
        /// month in bits 20-23 and day in bits 15-19. It then adds 1990 to the year and 1 to the
        /// month. Example: (5 &lt;&lt; 24) | (2 &lt;&lt; 20) | (10 &lt;&lt; 15) gives nY 5, nM 2,
        /// nD 10 and returns 1995/3/10, with no zero padding.
        /// </summary>
        public string GetLongToDate(int timeStart) {
            int nTimeStart = timeStart;
            int nY = (int)(nTimeStart & 0xff000000) >> 24;
            int nM = (nTimeStart & 0xf00000) >> 20;
            int nD = (nTimeStart & 0x0f8000) >> 15;

            nY += 1990;
            nM++;
            string strDate;
            try
            {
                strDate = Convert.ToString(nY) + "/" + Convert.ToString(nM) + "/" +
                                Convert.ToString(nD);
            }
            catch
            {
                strDate = "";
            }
            return strDate;
        }
        #endregion 由時間整數格式轉換成一般日期

        #region 由起始時間+限時 計算出截止時間
        /// <summary>
        /// Splits timeStart the same way as GetLongToDate but keeps the month zero-based and the
        /// year as the raw offset. It also takes the low 15 bits as nYd and passes timeSet on as
        /// hours. The calendar arithmetic is done in UseTimeEndDay.
        /// </summary>
        public string GetEndDate(int timeStart, int timeSet) {
            int nTimeStart = timeStart;
            int nY = (int)(nTimeStart & 0xff000000) >> 24;
            int nM = (nTimeStart & 0xf00000) >> 20;
            int nD = (nTimeStart & 0x0f8000) >> 15;
            int nYd = nTimeStart & 0x7fff;

            string strDate = UseTimeEndDay(nY, nM, nD, nYd, timeSet);
            return strDate;
        }

        #region 用UseTime時間設定 轉成日期
        private string UseTimeEndDay(int nY, int nM, int nD, int nYd, int nDeadLineTime) {
            // Days per month indexed by zero-based month. February is 28 here, and the loop below
            // handles the extra day separately.
            int[] ndayInMonth = new int[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };
            // Turns the limit in hours into whole days and subtracts nYd and nY times 366. With
            // timeSet 48, nY 0 and nYd 0 this gives 2 days, which are added to the start day.
            int nDeadLineDay = (int)(nDeadLineTime / 24);
            nDeadLineDay = nDeadLineDay - (int)nYd - (int)(nY * 366);
            nD += nDeadLineDay;
            string strDate;
            try
            {
                // Carries days beyond the current month into later months until the day fits.
                // Example: nM 0 and nD 30 plus 2 days gives nD 32. That exceeds 31, so nD becomes
                // 1 and nM becomes 1, and the next pass breaks because 1 fits February.
                while (nD > 0)
                {
                    // A month index of 12 or more means the carry ran past December. With more
                    // than one day left it moves to the next year and drops one day; with exactly
                    // one day it steps back to the last day of December.
                    if (nM >= 12)
                    {
                        if (nD > 1) { nY++; nM -= 12; nD -= 1; }
                        else { nM -= 1; nD = ndayInMonth[nM]; }
                    }

                    if (nD <= ndayInMonth[nM]) break; ;

                    nD -= ndayInMonth[nM];

                    if ((nM == 1) && (nY / 4 == 0))
                    {
                        if (nD > 1)
                        {
                            nD--;
                            nM++;
                        }
                    }
                    else
                    {
                        nM++;
                    }
                }

                // Repeats the year wrap once after the loop, for a carry that stopped with the
                // month index at 12 or more.
                if (nM >= 12)
                {
                    if (nD > 1)
                    {
                        nY++;
                        nM -= 12;
                        nD--;
                    }
                    else
                    {
                        nM--;
                        nD = ndayInMonth[nM];
                    }
                }
                // The year is shown from 1900 here and the month is made one-based, so the example
                // above returns 1900/2/1.
                nY = nY + 1900;
                nM++;

                strDate = Convert.ToString(nY) + "/" + Convert.ToString(nM) + "/" +
                                Convert.ToString(nD);
            }
            catch
            {
                // Any exception in the arithmetic, for instance an index outside ndayInMonth,
                // produces an empty string instead of propagating.
                strDate = "";
            }
            return strDate;
        }
        #endregion 用UseTime時間設定 轉成日期
        #endregion 由起始時間+限時 計算出截止時間

        #endregion CNC 時限內容

        #region 取得目前系統時間

        public short GetRemoteSysTime(out DateTime remoteTime) {
            remoteTime = DateTime.Now;
            try
            {
                return (int)ErrorCode.VersionMismach;
            }
            catch
            {
                return (int)ErrorCode.VersionMismach;
            }
        }

        #endregion 取得目前系統時間

        #region 設定日期

        public short SetRemoteDate(int Year, int Month, int Day) {
            try
            {
                if (m_IsNeedRemoteServer) return (int)ErrorCode.NotSupported;

                return (int)ErrorCode.VersionMismach;
            }
            catch
            {
                return (int)ErrorCode.VersionMismach;
            }

        }
        #endregion 設定日期

        #region 設定時間

        public short SetRemoteTime(int Hour, int Minute, int Second) {
            try
            {
                if (m_IsNeedRemoteServer) return (int)ErrorCode.NotSupported;

                return (int)ErrorCode.VersionMismach;
            }
            catch
            {
                return (int)ErrorCode.VersionMismach;
            }

        }
        #endregion 設定時間

        #region 取得系統剩餘容量
        /// <summary>
        /// Writes the free space into the out value and returns 0. An exception from either branch
        /// leaves the out value at 0 and returns NotSupported. NcFreeSpace divides the same remote
        /// figure by 1024.
        /// </summary>
        public short GetCncFreeSpace(out Int64 CncFreeSpace) {
            CncFreeSpace = 0;
            try
            {
                if (m_IsNeedRemoteServer){
                    CncFreeSpace = Calleno.OpenCNC.Cnc.GetCncFreeSpace();
                }else{
                    CncFreeSpace = Calleno.OpenCNC.RemoteCnc.GetCncFreeSpace(m_TCPClientLink);
                }

            }
            catch{
                return (int)ErrorCode.NotSupported;
            }
            return (int)ErrorCode.NormalTermination;
        }
        #endregion 取得系統剩餘容量

        public short GetDiskFreeSpace(string DiskPath, out Int64 DiskFreeSpace) {
            DiskFreeSpace = 0;
            try
            {
                return (int)ErrorCode.VersionMismach;
            }
            catch
            {
                return (int)ErrorCode.VersionMismach;
            }
        }


        #region NC 當下狀況

            #region 主程式名稱
        /// <summary>
        /// Any exception in the lookup returns the text VersionMismach in place of a program name,
        /// so callers comparing names should treat that text as a failure marker.
        /// </summary>
        public string MainProg {
            get {
                try
                {
                    if (m_IsNeedRemoteServer) return Calleno.OpenCNC.Cnc.State.CurrentMainProgram;
                    return Calleno.OpenCNC.RemoteCnc.State.CurrentMainProgram(m_TCPClientLink);
                }
                catch
                {
                    return "VersionMismach";
                }
            }

        }
        #endregion 主程式名稱

        #region 執行中的子程式名稱

        /// <summary>
        /// Same exception handling as MainProg: a failure returns the text VersionMismach.
        /// </summary>
        public string CurProg
        {
            get
            {
                try
                {
                    if (m_IsNeedRemoteServer)
                    {
                        return Calleno.OpenCNC.Cnc.State.CurrentProgram;
                    }
                    return Calleno.OpenCNC.RemoteCnc.State.CurrentProgram(m_TCPClientLink);
                }
                catch
                {
                    return "VersionMismach";
                }
            }
        } 
	
        #endregion 執行中的子程式名稱

        #region 執行中的行號
        /// <summary>
        /// State word 11, read through the indexer in local mode or GetValue(link, 11) remotely.
        /// CurrentLineNo reads word 10 the same way.
        /// </summary>
        public int CurSeq {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.State[11];
                }
                return Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink,11);
            }
        }
        #endregion 執行中的行號

        #region 目前模式
        /// <summary>
        /// Local mode reads the typed CncMode, while remote mode reads state word 5 and casts it to
        /// the same enum, so both paths share one switch. A value that matches no case returns an
        /// empty string.
        /// </summary>
        public string Mode {
            get {
                Calleno.OpenCNC.Cnc.ECncMode CncMode;
                if (m_IsNeedRemoteServer)
                {
                    CncMode = Calleno.OpenCNC.Cnc.State.CncMode;
                }
                else
                {
                    CncMode = (Calleno.OpenCNC.Cnc.ECncMode)Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 5);
                }

                switch (CncMode)
                {

                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_AUTO:
                        {
                            return "AUTO";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_EDIT:
                        {
                            return "EDIT";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_HOME:
                        {
                            return "HOME";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_INCJOG:
                        {
                            return "INCJOG";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_JOG:
                        {
                            return "JOG";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_MDI:
                        {
                            return "MDI";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_MPG:
                        {
                            return "MPG";
                        }
                    case Calleno.OpenCNC.Cnc.ECncMode.ECncMode_NULL:
                        {
                            return "NULL";
                        }
                }
                return "";
            }
        }
        #endregion 目前模式

        #region 取得NC狀態

        /// <summary>
        /// Remote mode reads state word 4 and casts it to ECncStatus. Any value not listed maps to
        /// ****, unlike Mode, which returns an empty string.
        /// </summary>
        public String Status {
            get {
                Calleno.OpenCNC.Cnc.ECncStatus CncStatus;
                if (m_IsNeedRemoteServer)
                {
                    CncStatus = Calleno.OpenCNC.Cnc.State.CncStatus;
                }
                else
                {
                    CncStatus = (Calleno.OpenCNC.Cnc.ECncStatus)Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 4);
                }
                switch (CncStatus)
                {
                    case Calleno.OpenCNC.Cnc.ECncStatus.CNC_Stop:
                        {
                            return "STOP";
                        }
                    case Calleno.OpenCNC.Cnc.ECncStatus.CNC_Start:
                        {
                            return "START";
                        }
                    case Calleno.OpenCNC.Cnc.ECncStatus.CNC_FeedHold:
                        {
                            return "FEEDHOLD";
                        }
                    case Calleno.OpenCNC.Cnc.ECncStatus.CNC_Ready:
                        {
                            return "READY";
                        }
                    case Calleno.OpenCNC.Cnc.ECncStatus.CNC_NOTREADY:
                        {
                            return "NOTREADY";
                        }
                    default:
                        {
                            return "****";
                        }
                }
            }
        }
        #endregion 取得NC狀態

        #region 系統小數點位置

        /// <summary>
        /// State word 12 truncated to Int16. FeedrateActual divides by 10 to this power and
        /// SetRelativPosition multiplies by it; with 3, a raw 12345 reads as 12.345.
        /// </summary>
        public Int16 DecPoint {
            get {
                if (m_IsNeedRemoteServer) return (short)Calleno.OpenCNC.Cnc.State[12];
                return (short)Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 12);
            }
        }
    
        #endregion 系統小數點位置

        #region  各軸的單位
        /// <summary>
        /// Reads the system unit word 13 once per call, then labels each enabled axis. Axes whose
        /// PrAxisType is at or below 0 get mm when the word is 0 and inch for any other value; all
        /// other axes get ang. The result lines up with SupportAxisName.
        /// </summary>
        public String[] Unit {
            get{
                string[] Unit = new string[EnableAxes];
                int Value;
                if (m_IsNeedRemoteServer) {
                    Value = Calleno.OpenCNC.Cnc.State[13]; //系統單位
                } else {
                    Value = Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 13); //系統單位
                }
                for (int i = 0; i < EnableAxes; i++) {
                    if (PrAxisType[EnableAxisMappingID[i]] <= 0) {
                        Unit[i] = (Value == 0 ? "mm" : "inch"); //直線軸
                    } else {
                        Unit[i] = "ang"; //角度軸
                    }
                }
                return Unit;
            }
        }
        #endregion 各軸的單位

        #region 機械座標

        /// <summary>
        /// Dumps MaxUsedAxisID + 1 raw integers starting at state word 101, one per axis ID. It
        /// then keeps the enabled IDs and divides each value by 10 to that axis's AxisDecPoint, so
        /// a raw 123456 with decimal point 3 gives 123.456. A null dump returns an all-zero array
        /// of EnableAxes length.
        /// </summary>
        public float[] MachineCoordinate {
            get {
                float[] ret = new float[EnableAxes];
                int[] Data;
                if(m_IsNeedRemoteServer){
                    Data=Calleno.OpenCNC.Cnc.State.Dump(101,MaxUsedAxisID+1);
                }else{
                    Data = Calleno.OpenCNC.RemoteCnc.State.Dump(m_TCPClientLink,101, MaxUsedAxisID + 1);
                }
                if (Data == null) return ret;
                for (int i = 0; i < EnableAxes; i++) {
                    ret[i] = Data[EnableAxisMappingID[i]] / (float)Math.Pow(10, AxisDecPoint[EnableAxisMappingID[i]]);
                }
                return ret;
            }
        }
        #endregion 機械座標

        #region 絕對座標

        /// <summary>
        /// Same dump and scaling as MachineCoordinate, starting at state word 181.
        /// </summary>
        public float[] AbsoluteCoordinate {
            get {
                float[] ret = new float[EnableAxes];
                int[] Data;
                if (m_IsNeedRemoteServer){
                    Data = Calleno.OpenCNC.Cnc.State.Dump(181, MaxUsedAxisID + 1);
                }else{ 
                    Data = Calleno.OpenCNC.RemoteCnc.State.Dump(m_TCPClientLink,181, MaxUsedAxisID + 1);
                }
                if (Data == null) return ret;
                for (int i = 0; i < EnableAxes; i++) {
                    ret[i] = Data[EnableAxisMappingID[i]] / (float)Math.Pow(10, AxisDecPoint[EnableAxisMappingID[i]]);
                }
                return ret;
            }
        }
        #endregion 絕對座標

        #region 相對座標

        /// <summary>
        /// Same dump and scaling as MachineCoordinate, starting at state word 141.
        /// </summary>
        public float[] RelativeCoordinate {
            get {
                float[] ret = new float[EnableAxes];
                int[] Data;
                if (m_IsNeedRemoteServer){
                    Data = Calleno.OpenCNC.Cnc.State.Dump(141, MaxUsedAxisID + 1);
                }else{
                    Data = Calleno.OpenCNC.RemoteCnc.State.Dump(m_TCPClientLink,141, MaxUsedAxisID + 1);
                }
                if (Data == null) return ret;
                for (int i = 0; i < EnableAxes; i++) {
                    ret[i] = Data[EnableAxisMappingID[i]] / (float)Math.Pow(10, AxisDecPoint[EnableAxisMappingID[i]]);
                }
                return ret;
            }
        }
        #endregion 相對座標

        #region 剩餘移動量

        /// <summary>
        /// Same dump and scaling as MachineCoordinate, starting at state word 221.
        /// </summary>
        public float[] DistanceCoordinate {
            get {
                float[] ret = new float[EnableAxes];
                int[] Data;
                if (m_IsNeedRemoteServer){
                    Data = Calleno.OpenCNC.Cnc.State.Dump(221, MaxUsedAxisID + 1);
                }else{
                    Data = Calleno.OpenCNC.RemoteCnc.State.Dump(m_TCPClientLink,221, MaxUsedAxisID + 1);
                }
                if (Data == null) return ret;
                for (int i = 0; i < EnableAxes; i++) {
                    ret[i] = Data[EnableAxisMappingID[i]] / (float)Math.Pow(10, AxisDecPoint[EnableAxisMappingID[i]]);
                }
                return ret;
            }
        }
        #endregion 剩餘移動量

        #region 進給倍率
        /// <summary>
        /// State word 19 returned as a float with no scaling; SpindleOverride reads word 21 the
        /// same way.
        /// </summary>
        public float FeedrateOverride {
            get{
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.State[19];
                }
                return Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 19);
            }
        }
        #endregion 進給倍率

        #region 主軸倍率
        public float SpindleOverride {
            get{
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.State[21];
                }
                return Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 21);
            }
        }
        #endregion 主軸倍率

        #region 實際進給率
        /// <summary>
        /// R register 700 divided by 10 to the DecPoint power, where DecPoint is a separate
        /// controller read. With DecPoint 3, a register value of 1500 reads as 1.5.
        /// </summary>
        public float FeedrateActual {
            get {
                float speed;
                if (m_IsNeedRemoteServer)
                {
                    speed = Calleno.OpenCNC.Cnc.PLC.RRegister[700];
                }
                else
                {
                    speed = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 700);
                }

                speed /= (float)Math.Pow(10, DecPoint);
                if ((m_IsNeedRemoteServer) ? (Calleno.OpenCNC.Cnc.State[76] == 70) : (Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 76) == 70))
                {
                    return speed;
                }
                return speed;
            }
        }
        #endregion 實際進給率

        #region 實際主軸轉速
        /// <summary>
        /// R register 771, returned unscaled.
        /// </summary>
        public int SpindleActual {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[771];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 771);
            }
        }
        #endregion 實際主軸轉速

        #region 設定單軸相對座標
        /// <summary>
        /// Resolves the axis name through GetIDFromAxisName and returns -1 when it is unknown.
        /// Position is scaled by 10 to the DecPoint power and truncated to int, so 1.5 with
        /// DecPoint 3 is written as 1500. The write happens only in local mode, and the method
        /// returns 0 whenever the name resolved.
        /// </summary>
        public Int16 SetRelativPosition(string AxisName, double Position) {
            int axisID = GetIDFromAxisName(AxisName);
            if (axisID < 0) return -1;
            if (m_IsNeedRemoteServer) //移動相對座標歸零
            {
                Calleno.OpenCNC.Cnc.State.RelativePosition[axisID] = (int)(Position * Math.Pow(10, DecPoint));
            }
            return 0;
        }
        #endregion 設定單軸相對座標

        #endregion NC 當下狀況


        #region NC 加工資訊

        #region 本次開機通電時間[分]

        /// <summary>
        /// R register 1012, unscaled.
        /// </summary>
        public int PowerOnTime {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[1012];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1012);
            }
        }
        #endregion 本次開機通電時間[分]

        #region 本次加工時間[小時,分,秒]/累計時間[小時,分]
        /// <summary>
        /// 累計加工時間
        /// </summary>
        public int AccumulateCuttingTime {
            // R register 1011, unscaled.
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[1011];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1011);
            }
        }
        /// <summary>
        /// 本次加工時間
        /// </summary>
        public int CuttingTimePerCycle {
            // R register 1010, unscaled.
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[1010];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1010);
            }
        }
        #endregion 本次加工時間[小時,分,秒]/累計時間[小時,分]

        #region 本次工件時間

        /// <summary>
        /// State word 9 minus registry variable 10020, each fetched with its own call.
        /// </summary>
        public int WorkTime {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.State[9] - Calleno.OpenCNC.Cnc.RegistryVar[10020];
                }
                return Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 9) - Calleno.OpenCNC.RemoteCnc.RegistryVar.GetValue(m_TCPClientLink, 10020);
            }
        }
        #endregion 本次工件時間

        #region 本次加工數[個]/需求加工數[個]/累計加工數[個]

        /// <summary>
        /// R register 1000; RequirePartCount and TotalPartCount read 1002 and 1004 the same way.
        /// </summary>
        public int PartCount{
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[1000];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1000);
            }
        }
        public int RequirePartCount {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[1002];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1002);
            }
        }
        public int TotalPartCount {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.PLC.RRegister[1004];
                }
                return Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1004);
            }
        }

        #endregion 本次加工數[個]/需求加工數[個]/累計加工數[個]

        #endregion NC 加工資訊

        #region NC 警訊

        #region CNC是否有警訊存在

        /// <summary>
        /// True when the pending-alarm count is above zero; the alarms themselves are not fetched.
        /// </summary>
        public bool IsAlarmExist {
            get {
                if (m_IsNeedRemoteServer) return Calleno.OpenCNC.Cnc.Alarm.PendingCount > 0;
                return Calleno.OpenCNC.RemoteCnc.Alarm.PendingCount(m_TCPClientLink) > 0;
            }
        }
        #endregion CNC是否有警訊存在

        #region 取得CNC目前Pending Alarm
        /// <summary>
        /// Returns two parallel arrays holding one formatted text and one timestamp per alarm. If
        /// the library returns null, both outs stay null, so callers must check Msg before use.
        /// Each text is built by TranslateAlarmToString, which makes one or more text lookups per
        /// alarm.
        /// </summary>
        public void GetPendingAlarm(out String[] Msg, out DateTime[] Time) {
            Calleno.OpenCNC.TAlarmInfo[] obAlarm;
            if (m_IsNeedRemoteServer)
            {
                obAlarm = Calleno.OpenCNC.Cnc.Alarm.GetPending();
            }
            else
            {
                obAlarm = Calleno.OpenCNC.RemoteCnc.Alarm.GetPending(m_TCPClientLink);
            }
            Msg = null;
            Time = null;
            if (obAlarm == null) return;
            Msg = new String[obAlarm.Length];
            Time = new DateTime[obAlarm.Length];
            for (int i = 0; i < obAlarm.Length; i++)
            {
                Msg[i] = TranslateAlarmToString(obAlarm[i]);
                Time[i] = obAlarm[i].Time;
            }
        }
        #endregion 取得CNC目前Pending Alarm

        #region 取得CNC歷史Alarm
        /// <summary>
        /// Same shape and null handling as GetPendingAlarm, over the alarm history.
        /// </summary>
        public void GetHistoryAlarm(out String[] Msg, out DateTime[] Time) {
            Calleno.OpenCNC.TAlarmInfo[] obAlarm;
            if (m_IsNeedRemoteServer)
            {
                obAlarm = Calleno.OpenCNC.Cnc.Alarm.GetHistory();
            }
            else
            {
                obAlarm = Calleno.OpenCNC.RemoteCnc.Alarm.GetHistory(m_TCPClientLink);
            }
            Msg = null;
            Time = null;
            if (obAlarm == null) return;
            Msg = new String[obAlarm.Length];
            Time = new DateTime[obAlarm.Length];
            for (int i = 0; i < obAlarm.Length; i++)
            {
                Msg[i] = TranslateAlarmToString(obAlarm[i]);
                Time[i] = obAlarm[i].Time;
            }
        }
        #endregion 取得CNC歷史Alarm

        #endregion NC 警訊


        #region WorkPiece Coordinate

            #region 取得目前工件座標名稱

        /// <summary>
        /// Returns the enabled axis names, which are the column headings for rows of
        /// GetWorkPieceData. The names of the coordinate systems come from GetWorkPieceName. This
        /// is the same cached array that SupportAxisName returns.
        /// </summary>
        public String[] GetWorkPieceCoordName() {
            return SupportAxisName;
        }
    
        #endregion 取得目前工件座標名稱

        #region 工件座標名稱列表
        /// <summary>
        /// Names IDs from StartNumber to EndNumber inclusive, storing slot i - StartNumber for ID
        /// i. ID 0 is EXT and ID 1 is MPGShift.
        /// </summary>
        public String[] GetWorkPieceName(int StartNumber, int EndNumber) {

            // If EndNumber is below StartNumber - 1, the array size is negative and the allocation
            // throws.
            string[] coordName = new string[EndNumber - StartNumber + 1];
            for (int i = StartNumber; i <= EndNumber; i++){
                if (i == 0) {
                    coordName[i - StartNumber] = "EXT";
                }else if (i == 1){
                    coordName[i - StartNumber] = "MPGShift";
                }else if (i >= 2 && i <= 7){
                    // Adding 2 makes ID 2 G54 and ID 7 G59.
                    coordName[i - StartNumber] = "G5" + (2 + i);
                }else if (i <= 101){
                    // IDs 8 to 101 get extended names: ID 8 gives G54P7 and ID 101 gives G54P100.
                    // IDs above 101 leave their slot null.
                    coordName[i - StartNumber] = "G54P" + (i - 1);
                }
            }
            return coordName;
        }
        #endregion 工件座標名稱列表

        #region 取得工件座標資料[mm],[inch],[ang]

        /// <summary>
        /// One row per ID from StartNumber to EndNumber, each filled by the single-ID overload with
        /// its own controller reads.
        /// </summary>
        public float[][] GetWorkPieceData(int StartNumber, int EndNumber) {
            float[][] WorkCoord = new float[EndNumber - StartNumber + 1][];
            for (int i = StartNumber; i <= EndNumber; i++){
                WorkCoord[i - StartNumber] = GetWorkPieceData(i);
            }
            return WorkCoord;
        }
        /// <summary>
        /// Returns one value per enabled axis, zero-filled by default, so an ID above 101 comes
        /// back as all zeros. Values are the stored origins, without the decimal-point scaling the
        /// coordinate properties apply.
        /// </summary>
        public float[] GetWorkPieceData(int CoordID) {
            float[] ret = new float[EnableAxes];
            // ID 0 reads frame 0.
            if (CoordID == 0) {
                Calleno.OpenCNC.TWorkpieceFrame OriginData;
                if (m_IsNeedRemoteServer){
                    OriginData = Calleno.OpenCNC.Cnc.WorkpieceFrame[0];
                }else{ 
                    OriginData = Calleno.OpenCNC.RemoteCnc.WorkpieceFrame.GetWorkpieceFrame(m_TCPClientLink,0);
                }
                for (int i = 0; i < EnableAxes; i++){
                    ret[i] = (float)OriginData.Origin[EnableAxisMappingID[i]];
                }
            }else if (CoordID == 1) {
                // ID 1 is read from system variable group 1 starting at 1881, one entry per axis
                // ID up to MaxUsedAxisID. Only axes whose PrAxisGroup is 1 get the value; all
                // others report 0.
                object[] Offset;
                if (m_IsNeedRemoteServer){
                    Offset = Calleno.OpenCNC.Cnc.SystemVar.Dump(1, 1881, MaxUsedAxisID + 1);
                }else{
                    Offset = Calleno.OpenCNC.RemoteCnc.SystemVar.Dump(m_TCPClientLink,1, 1881, MaxUsedAxisID + 1);
                }
                for (int i = 0; i < EnableAxes; i++){
                    if (PrAxisGroup[EnableAxisMappingID[i]] == 1){
                        ret[i] = (float)Convert.ToDouble(Offset[EnableAxisMappingID[i]]);
                    }else{
                        ret[i] = 0;
                    }
                }
            }else if (CoordID <= 101){//G54P
                Calleno.OpenCNC.TWorkpieceFrame OriginData;
                if (m_IsNeedRemoteServer)
                {
                    OriginData = Calleno.OpenCNC.Cnc.WorkpieceFrame[CoordID - 1];
                }
                else
                {
                    OriginData = Calleno.OpenCNC.RemoteCnc.WorkpieceFrame.GetWorkpieceFrame(m_TCPClientLink, CoordID - 1);
                }
                for (int i = 0; i < EnableAxes; i++)
                {
                    ret[i] = (float)OriginData.Origin[EnableAxisMappingID[i]];
                }
            }
            return ret;
        }
        #endregion 取得工件座標資料[mm],[inch],[ang]

        #region 由工件座標名稱轉成ID
        /// <summary>
        /// Regenerates all 102 names on each call and returns the index of the first exact,
        /// case-sensitive match: G55 gives 3, while g55 gives -1. An empty name returns -1 at once.
        /// </summary>
        public int GetWorkPieceIDFromName(string CoordName) {
            if (CoordName.Length <= 0) return -1;
            String[] WorkCoordName = GetWorkPieceName(0, GetWorkPieceCount - 1);
            for (int i = 0; i < WorkCoordName.Length; i++){
                if (WorkCoordName[i] == CoordName){
                    return i;
                }
            }
            return -1;
        }
        #endregion 由工件座標名稱轉成ID

        #region 工件座標個數
        /// <summary>
        /// Number of IDs, 0 to 101, that GetWorkPieceName can name; GetWorkPieceIDFromName uses it
        /// as its search range.
        /// </summary>
        public Int16 GetWorkPieceCount {
            get{
                return 102;
            }
        }
        #endregion 工件座標個數
   
        #region 設定工件座標
        public Int16 SetWorkPiece(string[] CoordName, float[][] WorkCoord) {
            // Applies each name and row pair in order and returns 0 regardless of the per-item
            // results, so a bad name or a row of the wrong length is skipped without notice.
            // WorkCoord needs at least as many rows as CoordName.
            for (int i = 0; i < CoordName.Length; i++){
                SetWorkPiece(CoordName[i], WorkCoord[i]);
            }
            return 0;
        }
        /// <summary>
        /// 設定某工件座標
        /// </summary>
        /// <param name="CoordName">座標名稱 G55 EXT等</param>
        /// <param name="WorkCoord">工件座標資料</param>
        public Int16 SetWorkPiece(string CoordName, float[] WorkCoord) {
            // A row must have exactly EnableAxes values, in SupportAxisName order; otherwise the
            // call returns -1 before anything is written.
            if (CoordName.Length <= 0) return -1;
            if (WorkCoord == null) return -1;
            if (WorkCoord.Length != EnableAxes) return -1;
            int i = GetWorkPieceIDFromName(CoordName);
            if (i < 0) return -1;

            // ID 1, named MPGShift by GetWorkPieceName, lives in system variables rather than a
            // frame. Each enabled axis writes variable 1881 plus its axis ID in group 1.
            if (i == 1) { //G54 Offset
                if (m_IsNeedRemoteServer){
                    for (int j = 0; j < EnableAxes; j++){
                        Calleno.OpenCNC.Cnc.SystemVar[1, 1881 + EnableAxisMappingID[j]] = Convert.ToDouble(WorkCoord[j]);
                    }
                }else{
                    for (int j = 0; j < EnableAxes; j++){
                        Calleno.OpenCNC.RemoteCnc.SystemVar.PutValue(m_TCPClientLink,1, 1881 + EnableAxisMappingID[j], Convert.ToDouble(WorkCoord[j]));
                    }
                }
            }else{
                // Converts the ID to a frame index the same way the read does: EXT (0) stays 0,
                // G54 (2) becomes frame 1, and G54P100 (101) becomes frame 100.
                if (i > 0) i--;
                // The whole frame is read first and only the entries of enabled axes are
                // overwritten, so origins of other axes are written back unchanged.
                Calleno.OpenCNC.TWorkpieceFrame frame;
                if(m_IsNeedRemoteServer){
                    frame = Calleno.OpenCNC.Cnc.WorkpieceFrame[i];
                }else{ 
                    frame = Calleno.OpenCNC.RemoteCnc.WorkpieceFrame.GetWorkpieceFrame(m_TCPClientLink,i);
                }
                for (int j = 0; j < EnableAxes; j++){
                    frame.Origin[EnableAxisMappingID[j]] = WorkCoord[j];
                }
                if (m_IsNeedRemoteServer){
                    Calleno.OpenCNC.Cnc.WorkpieceFrame[i] = frame;
                }else{
                    Calleno.OpenCNC.RemoteCnc.WorkpieceFrame.PutWorkpieceFrame(m_TCPClientLink,i, frame);
                }
            }
            return 0;
        }
        #endregion 設定工件座標

        #endregion WorkPiece Coordinate


        #region Macro Ralated

            #region 取得巨集變數
        //get macro information
        public Int16 GetMacroInfo(int StartNumber, int EndNumber, out int[] MacroNumber, out double[] MacroData) {

            // Walks the range one number at a time, keeps only numbers inside MacroScope and reads
            // each with its own call. For example, 1998 to 10001 returns 1998, 1999, 10000 and
            // 10001 and skips the gap. Always returns 0, with empty arrays when nothing is in
            // scope.
            List<int> NumberArray = new List<int>();
            List<double> DoubleArray = new List<double>();
            for (int MacroID = StartNumber; MacroID <= EndNumber; MacroID++){
                if (isMacroNumberInRange(MacroID)){
                    NumberArray.Add(MacroID);
                    double Data = 0;
                    GetMacroData(MacroID, out Data);
                    DoubleArray.Add(Data);
                }
            }
            MacroNumber = NumberArray.ToArray();
            MacroData = DoubleArray.ToArray();
            return 0;
        }

        // all macro numbers in the scope
        public int[] GetAllMacroNumber() {
            // Lists every in-scope number in ascending order, 1999 + 4096 + 20000 = 26095 entries,
            // in the same order GetAllMacroData returns its values.
            List<int> NumberArray = new List<int>();
            for (int i = 0; i < MacroScope.Count; i++){
                for (int MacroID = MacroScope[i].Min; MacroID <= MacroScope[i].Max; MacroID++){
                    NumberArray.Add(MacroID);
                }
            }
            return NumberArray.ToArray();
        }

        // all macro data in the scope
        public double[] GetAllMacroData() {
            // Reads each scope range with one Dump call of Length entries. Any value whose text
            // contains VACANT, in any letter case, becomes 0, so an empty variable and a stored
            // zero look the same.
            List<double> DoubleArray = new List<double>();
            for (int i = 0; i < MacroScope.Count; i++){
                object[] vals;
                if (m_IsNeedRemoteServer){
                    vals = Calleno.OpenCNC.Cnc.GlobalVar.Dump(MacroScope[i].Min, MacroScope[i].Length);
                }else{
                    vals = Calleno.OpenCNC.RemoteCnc.GlobalVar.Dump(m_TCPClientLink, MacroScope[i].Min, MacroScope[i].Length);
                }
                for (int j = 0; j < vals.Length; j++){
                    if (vals[j].ToString().ToUpper().IndexOf("VACANT") >= 0){
                        DoubleArray.Add(0);
                    }else{
                        DoubleArray.Add(Convert.ToDouble(vals[j]));
                    }
                }
            }
            return DoubleArray.ToArray();
        }

        // get single macro data
        public Int16 GetMacroData(int MacroNumber, out double MacroData) {
            MacroData = 0;
            if (!isMacroNumberInRange(MacroNumber)) return -1;
            object val;
            if (m_IsNeedRemoteServer){
                val = Calleno.OpenCNC.Cnc.GlobalVar[MacroNumber];
            }else{
                val = Calleno.OpenCNC.RemoteCnc.GlobalVar.GetValue(m_TCPClientLink, MacroNumber);
            }
            if (val.ToString().ToUpper().IndexOf("VACANT") >= 0){
                MacroData = 0;
            }else{
                MacroData = Convert.ToDouble(val);
            }
            return 0;
        }

        // macro scope as [min, max] pairs
        public int[][] GetMacroScope {
            get {
                // Copies each range into a fresh two-element array, giving {1,1999}, {10000,14095}
                // and {60000,79999}. Callers can modify the result without affecting MacroScope.
                int[][] scope = new int[MacroScope.Count][];
                for (int i = 0; i < MacroScope.Count; i++){
                    scope[i] = new int[2];
                    scope[i][0] = MacroScope[i].Min;
                    scope[i][1] = MacroScope[i].Max;
                }
                return scope;
            }
        }

        // set macro data
        public Int16 SetMacroData(int[] MacroNumber, double[] MacroData) {
            // Null or unequal arrays return -1 before any write. After that each pair is written
            // on its own, and an out-of-range number is skipped while the method still returns 0.
            if (MacroNumber == null || MacroData == null) return -1;
            if (MacroNumber.Length != MacroData.Length) return -1;
            for (int i = 0; i < MacroNumber.Length; i++){
                SetMacroData(MacroNumber[i], MacroData[i]);
            }
            return 0;
        }
        public Int16 SetMacroData(int MacroNumber, double MacroData) {
            // Rejects numbers outside MacroScope with -1 and writes nothing; otherwise it returns
            // 0 once the write call returns.
            if (!isMacroNumberInRange(MacroNumber)) return -1;
            if (m_IsNeedRemoteServer){
                Calleno.OpenCNC.Cnc.GlobalVar[MacroNumber] = MacroData;
            }else{
                Calleno.OpenCNC.RemoteCnc.GlobalVar.PutValue(m_TCPClientLink, MacroNumber, MacroData);
            }
            return 0;
        }

        // macro scope
        private List<ScopeRange> MacroScope {
            get {
                // Built once. The ranges must stay sorted by Min, because isMacroNumberInRange
                // stops at the first range that starts above the number.
                if (m_MacroScope == null) {
                    m_MacroScope = new List<ScopeRange>();
                    m_MacroScope.Add(new ScopeRange(1, 1999));
                    m_MacroScope.Add(new ScopeRange(10000, 14095));
                    m_MacroScope.Add(new ScopeRange(60000, 79999));
                }
                return m_MacroScope;
            }
        }
        /// <summary>
        /// Backing list for MacroScope; null until first use.
        /// </summary>
        private List<ScopeRange> m_MacroScope = null;

        // check the number is exist in the scope or not
        private bool isMacroNumberInRange(int num) {
            // Example: 5000 is not in 1-1999, and the next range starts at 10000, above 5000, so
            // it returns false without checking 60000-79999. A number such as 80000 passes all
            // three ranges and falls through to false.
            for (var i = 0; i < MacroScope.Count; i++) {
                if( MacroScope[i].Min <= num && MacroScope[i].Max >= num ) {
                    return true;
                } else {
                    if (MacroScope[i].Min > num) {
                        return false;
                    }
                }
            }
            return false;
        }

        // convert alarm information to humman readable string
        private String TranslateAlarmToString(Calleno.OpenCNC.TAlarmInfo AlarmContent) {
            int i;
            String ClassType, ObjName, MsgKey;
            // The result is ClassType, two spaces, AlarmNum, two spaces, then ObjName, the alarm's
            // HintText, a space and the localized message. ClassType and AlarmNum also form the
            // lookup key, so Motion alarm 12 looks up AlarmMsg::Motion::ID=12.
            String AlarmType = "";
            ClassType = "";
            ObjName = "";
            // Decimal by default; the servo and drive classes below replace it with hexadecimal
            // followed by h.
            String AlarmNum = AlarmContent.AlarmID.ToString();
            switch (AlarmContent.ClassID)
            {
                case Calleno.OpenCNC.EAlarmClassID.ALARM_Compiler: 
                    {
                        ClassType = "Compiler";
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_COORD:
                    {
                        ClassType = "Coordinate";
                        // ObjectID selects what the alarm refers to. Below 21 it is an axis, named
                        // through GetAxisNameFromID. From 21 to 40 it is an item numbered ObjectID
                        // - 20 with the NcProgram text, and from 41 to 50 an item numbered
                        // ObjectID - 40 with the Simulator text. Anything else gets no object
                        // text. Example: 23 gives the localized The text, then 3, then the
                        // NcProgram text.
                        i = AlarmContent.ObjectID;
                        if (i < 21)
                        {
                            // Local mode looks text up through ResMap.RemoteLookup and remote mode
                            // through RemoteCnc.RemoteLookup on the link, using the same keys.
                            if (m_IsNeedRemoteServer)
                            {
                                ObjName = GetAxisNameFromID(i) + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Axis");
                            }
                            else
                            {
                                ObjName = GetAxisNameFromID(i) + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::Axis");
                            }
                        }
                        else if (i < 41)
                        {
                            i -= 20;
                            if (m_IsNeedRemoteServer)
                            {
                                ObjName = Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::The") + i + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::NcProgram");
                            }
                            else
                            {
                                ObjName = Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::The") + i.ToString() + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::NcProgram");
                            }
                        }
                        else if (AlarmContent.ObjectID < 51)
                        {
                            i -= 40;
                            if (m_IsNeedRemoteServer)
                            {
                                ObjName = Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::The") + i + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Simulator"); 
                            }
                            else
                            {
                                ObjName = Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::The") + i + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::Simulator"); 
                            }
                        }
                        else
                        {
                            ObjName = "";
                        }
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_MACRO: 
                    {
                        ClassType = "Macro";
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_MOTION: 
                    {
                        ClassType = "Motion";
                        // Same ObjectID split as the coordinate class above.
                        i = AlarmContent.ObjectID;
                        if (i < 21) {
                            if (m_IsNeedRemoteServer) {
                                ObjName = GetAxisNameFromID(i) + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Axis");
                            } else {
                                ObjName = GetAxisNameFromID(i) + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink,"MMI::Alarm::Axis");
                            }
                        } else if (i < 41) {
                            i -= 20;
                            if (m_IsNeedRemoteServer) {
                                ObjName = Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::The") + i + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::NcProgram"); 
                            } else {
                                ObjName = Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink,"MMI::Alarm::The") + i + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink,"MMI::Alarm::NcProgram"); 
                            }
                        } else if (AlarmContent.ObjectID < 51) {
                            i -= 40;
                            if (m_IsNeedRemoteServer) {
                                ObjName = Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::The") + i + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Simulator"); 
                            } else {
                                ObjName = Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink,"MMI::Alarm::The") + i + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink,"MMI::Alarm::Simulator"); 
                            }
                        } else {
                            ObjName = "";
                        }
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_OPERATION: 
                    {
                        ClassType = "Operation";
                        // For alarm 15, ObjectID packs a start number and an offset: 123405 gives
                        // start 1234 and end 1234 + 5 = 1239, shown as (O1234~O1239) followed by a
                        // space.
                        if (AlarmContent.AlarmID == 15)
                        {
                            int start = AlarmContent.ObjectID / 100;
                            int end = start + AlarmContent.ObjectID % 100;
                            ObjName = "(O" + start + "~O" + end + ") ";
                        }
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_PLC: 
                    {
                        ClassType = "MLC";
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_PLCHINT: 
                    {
                        ClassType = "MLCHint";
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_SPINDLE: 
                    {
                        ClassType = "Spindle";
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_USERMSG: 
                    {
                        ClassType = "MSG";
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_SERVO: 
                    {
                        ClassType = "Servo";
                        // AlarmID 26 becomes 1Ah. ObjectID is passed directly to GetAxisNameFromID
                        // as a one-based axis number.
                        AlarmNum = string.Format("{0:X}", AlarmContent.AlarmID) + "h";
                        if (m_IsNeedRemoteServer){
                            ObjName = GetAxisNameFromID(AlarmContent.ObjectID) + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Axis");
                        } else {
                            ObjName = GetAxisNameFromID(AlarmContent.ObjectID) + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink,"MMI::Alarm::Axis"); 
                        }
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_YASKAWA: 
                    {
                        ClassType = "Drv_YASKAWA";
                        // Same hexadecimal number and axis naming as the servo class.
                        AlarmNum = string.Format("{0:X}", AlarmContent.AlarmID) + "h";
                        if (m_IsNeedRemoteServer){
                            ObjName = GetAxisNameFromID(AlarmContent.ObjectID) + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Axis");
                        }else{
                            ObjName = GetAxisNameFromID(AlarmContent.ObjectID) + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::Axis"); 
                        }
                        break;
                    }
                case Calleno.OpenCNC.EAlarmClassID.ALARM_CALLENO: 
                    {
                        ClassType = "Drv_CALLENO";
                        // Same hexadecimal number and axis naming as the servo class.
                        AlarmNum = string.Format("{0:X}", AlarmContent.AlarmID) + "h";
                        if (m_IsNeedRemoteServer){
                            ObjName = GetAxisNameFromID(AlarmContent.ObjectID) + Calleno.OpenCNC.ResMap.RemoteLookup("MMI::Alarm::Axis");
                        } else{
                            ObjName = GetAxisNameFromID(AlarmContent.ObjectID) + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, "MMI::Alarm::Axis"); 
                        }
                        break;
                    }
                // ClassType stays empty, so the lookup key becomes AlarmMsg::::ID= followed by the
                // number.
                case Calleno.OpenCNC.EAlarmClassID.ALARM_NoAlarm: 
                    {
                        break;
                    }
                default: 
                    break;
            }

            MsgKey = "AlarmMsg::" + ClassType + "::ID=" + AlarmNum;

            AlarmType = AlarmType + ClassType + "  " + AlarmNum + "  ";
            if (m_IsNeedRemoteServer)
            {
                AlarmType += ObjName + AlarmContent.HintText + " " + Calleno.OpenCNC.ResMap.RemoteLookup(MsgKey); 
            }
            else
            {
                AlarmType += ObjName + AlarmContent.HintText + " " + Calleno.OpenCNC.RemoteCnc.RemoteLookup(m_TCPClientLink, MsgKey); 
            }

            return AlarmType;
        }

        #endregion 取得巨集變數

        #region 由Alarm Axis ID 轉換名稱
        /// <summary>
        /// AxisID is one-based, so 1 reads PrAxisName[0]. IDs below 1 or above MaxUsedAxisID + 1
        /// give an empty string.
        /// </summary>
        private String GetAxisNameFromID(int AxisID) {
            String AxisName = "";
            if (AxisID < 1 || AxisID > MaxUsedAxisID + 1) return AxisName;
            int Name = PrAxisName[AxisID - 1];
            // The hundreds digit picks the letter, and the remainder is appended when it is not
            // zero: 102 gives X2, 300 gives Z and 650 gives C50. Values of 10000 or more, or a
            // hundreds digit outside 1 to 9, give an empty name with no number.
            if (Name < 10000) {
                int AxesClass = Name / 100;
                if (AxesClass == 1) {
                    AxisName = "X";
                } else if (AxesClass == 2) {
                    AxisName = "Y";
                } else if (AxesClass == 3) {
                    AxisName = "Z";
                } else if (AxesClass == 4) {
                    AxisName = "A";
                } else if (AxesClass == 5) {
                    AxisName = "B";
                } else if (AxesClass == 6) {
                    AxisName = "C";
                } else if (AxesClass == 7) {
                    AxisName = "U";
                } else if (AxesClass == 8) {
                    AxisName = "V";
                } else if (AxesClass == 9) {
                    AxisName = "W";
                }
                int AxisNum = Name % 100;
                if (AxisName != "" && AxisNum > 0) {
                    AxisName += AxisNum.ToString();
                }
            }
            return AxisName;
        }
        #endregion 由Alarm Axis ID 轉換名稱

        #region 由軸名稱轉成內定ID
        /// <summary>
        /// Finds the first index whose AllAxisName entry equals the text exactly; AllAxisName is
        /// indexed by axis ID, so that index is the ID returned. Returns -1 when no name matches.
        /// </summary>
        private int GetIDFromAxisName(string AxisName) {
            int ra_idx = -1;
            for (int i = 0; i < AllAxisName.Length; i++){
                if (AllAxisName[i] == AxisName){
                    ra_idx = i;
                    break;
                }
            }
            if (ra_idx == -1) return -1;
            return ra_idx;
        }
        #endregion 由軸名稱轉成內定ID

        #region 各軸的編號
        /// <summary>
        /// 各軸的編號
        /// </summary>
        private string[] AllAxisName {
            // Indexed by axis ID from 0 to MaxUsedAxisID, with an empty string for axes that are
            // not enabled. Names use the same hundreds-and-remainder scheme as GetAxisNameFromID,
            // taking the letter from XYZABCUVW: 201 gives Y1 and 400 gives A. Cached for the life
            // of the object.
            get {
                if (m_AllAxisName == null) {
                    m_AllAxisName = new string[MaxUsedAxisID + 1];
                    string Axes = "XYZABCUVW";
                    for (int i = 0; i <= MaxUsedAxisID; i++){
                        string Name = "";
                        if (PrAxisCorrespond[i] > 0 && PrAxisName[i] > 0 && PrAxisName[i] < 10000)
                        {
                            int j = 0;
                            int NO = 0;
                            j = PrAxisName[i] / 100;
                            if (j != 0){
                                Name = Axes.Substring(j - 1, 1);
                            }
                            NO = PrAxisName[i] % 100;
                            if (NO != 0){
                                Name += NO;
                            }
                        }
                        m_AllAxisName[i] = Name;
                    }
                }
                return m_AllAxisName;
            }
        }
        /// <summary>
        /// Backing array for AllAxisName; null until first use.
        /// </summary>
        string[] m_AllAxisName = null; 
        #endregion 各軸的編號

        #region 各軸的實際小數點
        /// <summary>
        /// Per-axis decimal places from state words starting at 261, one per axis ID; the
        /// coordinate properties divide by 10 to this power. If the dump returns null, the
        /// zero-filled array is already stored, so later reads keep returning zeros and coordinates
        /// come back unscaled.
        /// </summary>
        private short[] AxisDecPoint {
            get {
                if (m_AxisDecPoint == null) {
                    m_AxisDecPoint = new short[MaxUsedAxisID + 1];
                    int[] ConvNumber;
                    if (m_IsNeedRemoteServer)
                    {
                        ConvNumber = Calleno.OpenCNC.Cnc.State.Dump(261, MaxUsedAxisID + 1);
                    }
                    else
                    {
                        ConvNumber = Calleno.OpenCNC.RemoteCnc.State.Dump(m_TCPClientLink, 261, MaxUsedAxisID + 1);
                    }
                    if (ConvNumber == null) return m_AxisDecPoint;
                    for (int i = 0; i <= MaxUsedAxisID; i++){
                        m_AxisDecPoint[i] = (short)ConvNumber[i];
                    }
                }
                return m_AxisDecPoint;
            }
        }
        short[] m_AxisDecPoint = null; 
        #endregion 各軸的實際小數點

        #region 取得第幾軸屬性
        /// <summary>
        /// Reads nLengthToRead consecutive parameters starting at nFirst, one call each, truncated
        /// to short. GetPrAxis(321, 4) reads parameters 321 to 324 into slots 0 to 3, so slot i
        /// belongs to axis ID i.
        /// </summary>
        short[] GetPrAxis(int nFirst, int nLengthToRead) {
            short[] ret = new short[nLengthToRead];
            if (m_IsNeedRemoteServer)
            {
                for (int i = 0; i < nLengthToRead; i++)
                {
                    ret[i] = (short)Calleno.OpenCNC.Cnc.Param[nFirst + i];
                }
            }
            else
            {
                for (int i = 0; i < nLengthToRead; i++)
                {
                    ret[i] = (short)Calleno.OpenCNC.RemoteCnc.Param.GetValue(m_TCPClientLink, nFirst + i);
                }
            }
            return ret;
        }
        #endregion 取得第幾軸屬性

        #region 軸相關參數
        /// <summary>
        /// Axis layout caches, filled on first use and never refreshed, so a change to axis
        /// parameters on the controller is seen only by a new JaldaTo.
        /// </summary>
        short[] m_EnableAxisMappingID = null;
        short[] m_PrAxisCorrespond = null;
        short[] m_PrAxisName = null;
        short[] m_PrAxisType = null;
        short[] m_PrAxisGroup = null;

        /// <summary>
        /// Ascending list of axis IDs from 0 to MaxAxes - 1 whose parameter 21 + ID
        /// (PrAxisCorrespond) is above 0 and whose parameter 321 + ID (PrAxisName) lies in 1 to
        /// 9999. If IDs 0, 1, 2 and 5 qualify, EnableAxes is 4 and MaxUsedAxisID is 5. Position i
        /// in every per-axis array refers to axis ID EnableAxisMappingID[i].
        /// </summary>
        private short[] EnableAxisMappingID {
            get {
                if (m_EnableAxisMappingID == null) {
                    List<short> axislist = new List<short>();
                    // MaxAxes is read from the controller again on each loop test.
                    for (short i = 0; i < MaxAxes; i++) {
                        if (PrAxisCorrespond[i] > 0 && PrAxisName[i] > 0 && PrAxisName[i] < 10000) {
                            axislist.Add(i);
                        }
                    }
                    m_EnableAxisMappingID = new short[axislist.Count];
                    axislist.CopyTo(m_EnableAxisMappingID);
                }
                return m_EnableAxisMappingID;
            }
        }
        /// <summary>
        /// Parameters from 21 onward, MaxAxes entries, indexed by axis ID.
        /// </summary>
        private short[] PrAxisCorrespond {
            get {
                if (m_PrAxisCorrespond == null) m_PrAxisCorrespond = GetPrAxis(21, MaxAxes);
                return m_PrAxisCorrespond;
            }
        }
        /// <summary>
        /// Parameters from 321 onward, MaxAxes entries, indexed by axis ID; both AllAxisName and
        /// GetAxisNameFromID decode them.
        /// </summary>
        private short[] PrAxisName {
            get {
                if (m_PrAxisName == null) m_PrAxisName = GetPrAxis(321, MaxAxes); 
                return m_PrAxisName; 
            }
        }
        /// <summary>
        /// Parameters from 221 onward, sized MaxUsedAxisID + 1 rather than MaxAxes, so only IDs up
        /// to the highest enabled one are covered. Unit treats a value at or below 0 as linear, and
        /// LatheToolAxisMappingID picks entries equal to 0.
        /// </summary>
        private short[] PrAxisType {
            get {
                if (m_PrAxisType == null) {
                    m_PrAxisType = GetPrAxis(221, MaxUsedAxisID + 1);
                }
                return m_PrAxisType;
            }
        }
        /// <summary>
        /// Parameters from 701 onward, sized like PrAxisType; GetWorkPieceData keeps ID 1 values
        /// only where the entry is 1.
        /// </summary>
        private short[] PrAxisGroup {
            get {
                if (m_PrAxisGroup == null) m_PrAxisGroup = GetPrAxis(701, MaxUsedAxisID + 1);
                return m_PrAxisGroup;
            }
        }
        /// <summary>
        /// Largest enabled axis ID, taken from the last entry because the list is ascending. It is
        /// 0 when no axis is enabled, so the dumps then still request one entry.
        /// </summary>
        private short MaxUsedAxisID { 
            get {
                if (EnableAxisMappingID.Length <= 0) return 0;
                return EnableAxisMappingID[EnableAxisMappingID.Length - 1];
            }
        }
        #endregion 軸相關參數

        #region 參數
        /// <summary>
        /// Highest parameter number GetParamData will read; GetParamMax reports it.
        /// </summary>
        private Int32 ParamMaxNumber { get { return 10000; } }

        public int GetParamMax() {
            return ParamMaxNumber;
        }

        /// <summary>
        /// Keeps only indices 1 to 10000, so the result can be shorter than the requested range,
        /// and its positions shift when the range starts below 1: 0 to 3 returns the values of 1, 2
        /// and 3. Each value is a separate read.
        /// </summary>
        public int[] GetParamData(int ParamStart, int ParamEnd) {
            List<int> ParamArray = new List<int>();
            if (m_IsNeedRemoteServer) {
                for (int i = ParamStart; i <= ParamEnd; i++) {
                    if (i > 0 && i <= ParamMaxNumber) {
                        ParamArray.Add(Calleno.OpenCNC.Cnc.Param[i]);
                    }
                }
            } else {
                for (int i = ParamStart; i <= ParamEnd; i++) {
                    if (i > 0 && i <= ParamMaxNumber) {
                        ParamArray.Add(Calleno.OpenCNC.RemoteCnc.Param.GetValue(m_TCPClientLink, i));
                    }
                }
            }
            return ParamArray.ToArray();
        }

        /// <summary>
        /// The controller's schema decides which parameters appear. For each entry, the value is
        /// read live, the title goes to context, and bound is written as LBound~UBound, such as
        /// 0~1000. All outs are filled in schema order, and count equals their length.
        /// </summary>
        public void GetParamSchema(out int[] index, out int[] value, out string[] context, out string[] bound, out int count) {
            Calleno.OpenCNC.TParamSpec[] Schema;
            if (m_IsNeedRemoteServer) {
                Schema = Calleno.OpenCNC.Cnc.Param.GetSchema();
            } else {
                Schema = Calleno.OpenCNC.RemoteCnc.Param.GetSchema(m_TCPClientLink);
            }
            count = Schema.Length;
            index = new int[count];
            value = new int[count];
            context = new string[count];
            bound = new string[count];
            if (m_IsNeedRemoteServer) {
                for (int i = 0; i < count; i++) {
                    index[i] = Schema[i].No;
                    value[i] = Calleno.OpenCNC.Cnc.Param[index[i]];
                    context[i] = Schema[i].Title;
                    bound[i] = Schema[i].LBound + "~" + Schema[i].UBound;
                }
                return;
            }
            for (int i = 0; i < count; i++) {
                index[i] = Schema[i].No;
                value[i] = Calleno.OpenCNC.RemoteCnc.Param.GetValue(m_TCPClientLink, index[i]);
                context[i] = Schema[i].Title;
                bound[i] = Schema[i].LBound + "~" + Schema[i].UBound;
            }
        }

        /// <summary>
        /// Both modes return PutValue's result cast to Int16: 0, or the controller's refusal.
        /// </summary>
        public Int16 SetParam(int ParamID, int val) {
            int ret = 0;
            if (m_IsNeedRemoteServer) {
                ret = Calleno.OpenCNC.Cnc.Param.PutValue(ParamID, val);
            } else {
                ret = Calleno.OpenCNC.RemoteCnc.Param.PutValue(m_TCPClientLink, ParamID, val);
            }
            return (Int16)ret;
        }
        #endregion 參數

        #region Drill Head

        short[] m_LatheToolAxisMappingID = null;
        /// <summary>
        /// Enabled axis IDs below 6 whose PrAxisType is 0, in ascending order; these axes get wear
        /// and length columns in the lathe offset layout. Enabled IDs 0, 1, 2 with types 0, -1, 0
        /// give 0 and 2.
        /// </summary>
        private short[] LatheToolAxisMappingID {
            get {
                if (m_LatheToolAxisMappingID == null) {
                    List<short> list = new List<short>();
                    for (short i = 0; i < EnableAxisMappingID.Length; i++) {
                        if (EnableAxisMappingID[i] < 6 && PrAxisType[EnableAxisMappingID[i]] == 0) {
                            list.Add(EnableAxisMappingID[i]);
                        }
                    }
                    m_LatheToolAxisMappingID = new short[list.Count];
                    list.CopyTo(m_LatheToolAxisMappingID);
                }
                return m_LatheToolAxisMappingID;
            }
        }

        /// <summary>
        /// Lathe row width: a wear and a length value per lathe axis, plus radius geometry, radius
        /// wear and tool nose. Two lathe axes give 2 * 2 + 3 = 7 values.
        /// </summary>
        private short LatheToolDataLength { get { return (Int16)(LatheToolAxisMappingID.Length * 2 + 3); } }

        /// <summary>
        /// Mill row width: radius geometry, radius wear, length geometry and length wear.
        /// </summary>
        private short MillToolDataLength { get { return 4; } }
        #endregion Drill Head

        #endregion Macro Ralated

        #region Tool Offset

        #region 取得刀補表標題
        /// <summary>
        /// Titles follow GetToolOffsetData's column order. With lathe axes X and Z, the seven
        /// titles are WEAR X, WEAR Z, LENGTH X, LENGTH Z, R GEOM, R WEAR and TOOL NOSE. A
        /// MachineType other than LATHE or MILL returns -1 with a null array.
        /// </summary>
        public Int16 GetToolOffsetTitle(out string[] OffsetTitle) {
            int j, i;
            switch (MachineType.ToUpper()) {
                case "LATHE":
                    OffsetTitle = new String[LatheToolDataLength];
                    j = 0;
                    for (i = 0; i < LatheToolAxisMappingID.Length; i++) {
                        OffsetTitle[j++] = "WEAR " + AllAxisName[LatheToolAxisMappingID[i]];
                    }
                    for (i = 0; i < LatheToolAxisMappingID.Length; i++) {
                        OffsetTitle[j++] = "LENGTH " + AllAxisName[LatheToolAxisMappingID[i]];
                    }
                    OffsetTitle[j++] = "R GEOM";
                    OffsetTitle[j++] = "R WEAR";
                    OffsetTitle[j++] = "TOOL NOSE";
                    return 0;
                case "MILL":
                    OffsetTitle = new String[MillToolDataLength];
                    OffsetTitle[0] = "RADIUS GEOM";
                    OffsetTitle[1] = "RADIUS WEAR";
                    OffsetTitle[2] = "LENGTH GEOM";
                    OffsetTitle[3] = "LENGTH WEAR";
                    return 0;
            }
            OffsetTitle = null;
            return -1;
        }
        #endregion 取得刀補表標題

        #region 取得刀補表刀數 
        /// <summary>
        /// Count is the tool table's Length for the machine type; any other machine type returns -1
        /// with Count 0.
        /// </summary>
        public Int16 GetToolOffsetCount(out Int16 Count) {
            Count = 0;
            switch (MachineType.ToUpper()) {
                case "LATHE":
                    if (m_IsNeedRemoteServer)
                    {
                        Count = (Int16)Calleno.OpenCNC.Cnc.ToolTable.Lathe.Length;
                    }
                    else
                    {
                        Count = (Int16)Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.Length;
                    }
                    return 0;
                case "MILL":
                    if (m_IsNeedRemoteServer)
                    {
                        Count = (Int16)Calleno.OpenCNC.Cnc.ToolTable.Mill.Length;
                    }
                    else
                    {
                        Count = (Int16)Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.Length;
                    }
                    return 0;
            }
            return -1;
        }
        #endregion 取得刀補表刀數 

        #region 取得刀補所有資料  
        /// <summary>
        /// Reads tools 1 to Length - 1, so table entry 0 never appears and row 0 of the result is
        /// tool 1. With more than 30 tools, GetToolOffsetData takes its bulk path.
        /// </summary>
        public Int16 GetToolOffsetAllData(out double[][] OffsetData) {
            OffsetData = null;
            switch (MachineType.ToUpper())
            {
                case "LATHE":
                    if (m_IsNeedRemoteServer)
                    {
                        return GetToolOffsetData(1, (Int16)(Calleno.OpenCNC.Cnc.ToolTable.Lathe.Length - 1), out OffsetData);
                    }
                    else
                    {
                        return GetToolOffsetData(1, (Int16)(Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.Length - 1), out OffsetData);
                    }
                case "MILL":
                    if (m_IsNeedRemoteServer)
                    {
                        return GetToolOffsetData(1, (Int16)(Calleno.OpenCNC.Cnc.ToolTable.Mill.Length - 1), out OffsetData);
                    }
                    else
                    {
                        return GetToolOffsetData(1, (Int16)(Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.Length - 1), out OffsetData);
                    }
            };
            return -1;
        }
        #endregion 取得刀補所有資料  

        #region 取得刀補  
        public Int16 GetToolOffsetData(Int16 StartNumber, Int16 EndNumber, out double[][] OffsetData) {
            OffsetData = null;
            int ToolCount;
            // StartNumber must be 1 or more and EndNumber must not be below it. A range reaching
            // the table Length returns -1 below, with OffsetData still null.
            if (StartNumber < 1 || EndNumber < 0 || EndNumber < StartNumber) return -1;
            switch (MachineType.ToUpper())
            {
                case "LATHE":
                    if (m_IsNeedRemoteServer)
                    {
                        ToolCount = Calleno.OpenCNC.Cnc.ToolTable.Lathe.Length;
                    }
                    else
                    {
                        ToolCount = Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.Length;
                    }

                    if (EndNumber >= ToolCount)
                        return -1;
                    object LatheToolAry = null;
                    OffsetData = new Double[EndNumber - StartNumber + 1][];
                    // Above 30 rows, the table object is held in LatheToolAry and each tool is
                    // taken from it; at 30 rows or fewer, each tool is requested directly.
                    if (OffsetData.Length > 30)
                    {
                        if (m_IsNeedRemoteServer)
                        {
                            LatheToolAry = Calleno.OpenCNC.Cnc.ToolTable.Lathe; //整批取出
                        }
                        else
                        {
                            LatheToolAry = Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe; //整批取出
                        }

                    }
                    // Row r holds tool StartNumber + r.
                    for (int LatheToolID = StartNumber; LatheToolID <= EndNumber; LatheToolID++)
                    {
                        OffsetData[LatheToolID - StartNumber] = new Double[LatheToolDataLength];
                        Calleno.OpenCNC.Cnc.TLatheTool obTool;

                        if (m_IsNeedRemoteServer)
                        {
                            if (LatheToolAry == null)
                            {
                                obTool = Calleno.OpenCNC.Cnc.ToolTable.Lathe[LatheToolID];
                            }
                            else
                            {
                                obTool = ((Calleno.OpenCNC.Cnc.TLatheToolTable)LatheToolAry)[LatheToolID];
                            }
                        }
                        else
                        {
                            if (LatheToolAry == null)
                            {
                                obTool = Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.GetLatheTool(m_TCPClientLink, LatheToolID);
                            }
                            else
                            {
                                obTool = ((Calleno.OpenCNC.RemoteCnc.TLatheToolTable)LatheToolAry).GetLatheTool(m_TCPClientLink, LatheToolID);
                            }
                        }
                        // Columns are LengthWear per lathe axis, LengthGeometry per lathe axis,
                        // then RadiusGeometry, RadiusWear and ToolNose as a double. With lathe
                        // axes 0 and 2 that is indices 0-1, 2-3, 4, 5 and 6.
                        int ij = 0;
                        for (int i = 0; i < LatheToolAxisMappingID.Length; i++)
                        {
                            OffsetData[LatheToolID - StartNumber][ij++] = obTool.LengthWear[LatheToolAxisMappingID[i]];
                        }
                        for (int i = 0; i < LatheToolAxisMappingID.Length; i++)
                        {
                            OffsetData[LatheToolID - StartNumber][ij++] = obTool.LengthGeometry[LatheToolAxisMappingID[i]];
                        }
                        OffsetData[LatheToolID - StartNumber][ij++] = obTool.RadiusGeometry;
                        OffsetData[LatheToolID - StartNumber][ij++] = obTool.RadiusWear;
                        OffsetData[LatheToolID - StartNumber][ij++] = Convert.ToDouble(obTool.ToolNose);
                    }
                    return 0;
                case "MILL":
                    if (m_IsNeedRemoteServer)
                    {
                        ToolCount = Calleno.OpenCNC.Cnc.ToolTable.Mill.Length;
                    }
                    else
                    {
                        ToolCount = Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.Length;
                    }
                    if (EndNumber >= ToolCount)
                        return -1;
                    object MillToolAry = null;
                    OffsetData = new Double[EndNumber - StartNumber + 1][];
                    // Same 30-row rule as the lathe branch.
                    if (OffsetData.Length > 30)
                    {
                        if (m_IsNeedRemoteServer)
                        {
                            MillToolAry = Calleno.OpenCNC.Cnc.ToolTable.Mill; //整批取出
                        }
                        else
                        {
                            MillToolAry = Calleno.OpenCNC.RemoteCnc.ToolTable.Mill; //整批取出
                        }
                    }
                    for (int MillToolID = StartNumber; MillToolID <= EndNumber; MillToolID++)
                    {
                        OffsetData[MillToolID - StartNumber] = new Double[MillToolDataLength];
                        Calleno.OpenCNC.Cnc.TMillTool obTool;
                        if (m_IsNeedRemoteServer)
                        {
                            if (MillToolAry == null)
                            {
                                obTool = Calleno.OpenCNC.Cnc.ToolTable.Mill[MillToolID];
                            }
                            else
                            {
                                obTool = ((Calleno.OpenCNC.Cnc.TMillToolTable)MillToolAry)[MillToolID];
                            }
                        }
                        else
                        {
                            if (MillToolAry == null)
                            {
                                obTool = Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.GetMillTool(m_TCPClientLink, MillToolID);
                            }
                            else
                            {
                                obTool = ((Calleno.OpenCNC.RemoteCnc.TMillToolTable)MillToolAry).GetMillTool(m_TCPClientLink, MillToolID);
                            }
                        }
                        // Mill columns are RadiusGeometry, RadiusWear, LengthGeometry and
                        // LengthWear, matching the MILL titles.
                        OffsetData[MillToolID - StartNumber][0] = obTool.RadiusGeometry;
                        OffsetData[MillToolID - StartNumber][1] = obTool.RadiusWear;
                        OffsetData[MillToolID - StartNumber][2] = obTool.LengthGeometry;
                        OffsetData[MillToolID - StartNumber][3] = obTool.LengthWear;
                    }
                    return 0;
            }
            return -1;
        }
        #endregion 取得刀補

        #region 設定刀補  
        public Int16 SetToolOffsetData(Int16 StartNumber, Int16 EndNumber, double[][] OffsetData) {
            // OffsetData needs one row per tool from StartNumber to EndNumber, in the layout
            // GetToolOffsetData returns. A row shorter than the machine's row width is skipped
            // silently, and the method still returns 0.
            if (StartNumber < 1 || EndNumber < 1 || EndNumber < StartNumber) return -1;
            switch (MachineType.ToUpper()) {
                case "LATHE":
                    if (m_IsNeedRemoteServer)
                    {
                        if (EndNumber >= Calleno.OpenCNC.Cnc.ToolTable.Lathe.Length)
                            return -1;
                        for (int i = StartNumber; i <= EndNumber; i++)
                        {
                            // Each tool is read first. Every field is then written with its own
                            // PutLatheTool call naming the component: an axis ID for length
                            // values, -1 for radius and nose. The controller therefore receives
                            // one update per field.
                            if (OffsetData[i - StartNumber].Length < LatheToolDataLength) continue;
                            Calleno.OpenCNC.Cnc.TLatheTool obTool = Calleno.OpenCNC.Cnc.ToolTable.Lathe[i];
                            int ij = 0;
                            for (int j = 0; j < LatheToolAxisMappingID.Length; j++)
                            {
                                obTool.LengthWear[LatheToolAxisMappingID[j]] = OffsetData[i - StartNumber][ij++];
                                Calleno.OpenCNC.Cnc.ToolTable.Lathe.PutLatheTool(obTool, i, LatheToolAxisMappingID[j], Calleno.OpenCNC.Cnc.ToolCompenstation.T_LengthWear);
                            }
                            for (int j = 0; j < LatheToolAxisMappingID.Length; j++)
                            {
                                obTool.LengthGeometry[LatheToolAxisMappingID[j]] = OffsetData[i - StartNumber][ij++];
                                Calleno.OpenCNC.Cnc.ToolTable.Lathe.PutLatheTool(obTool, i, LatheToolAxisMappingID[j], Calleno.OpenCNC.Cnc.ToolCompenstation.T_LengthGeometry);
                            }
                            obTool.RadiusGeometry = OffsetData[i - StartNumber][ij++];
                            Calleno.OpenCNC.Cnc.ToolTable.Lathe.PutLatheTool(obTool, i, -1, Calleno.OpenCNC.Cnc.ToolCompenstation.T_RadiusGeometry);
                            obTool.RadiusWear = OffsetData[i - StartNumber][ij++];
                            Calleno.OpenCNC.Cnc.ToolTable.Lathe.PutLatheTool(obTool, i, -1, Calleno.OpenCNC.Cnc.ToolCompenstation.T_RadiusWear);
                            // Convert.ToInt16 rounds to the nearest integer, with halves going to
                            // the even neighbour, so 2.5 becomes 2 and 3.5 becomes 4.
                            obTool.ToolNose = Convert.ToInt16(OffsetData[i - StartNumber][ij++]);
                            Calleno.OpenCNC.Cnc.ToolTable.Lathe.PutLatheTool(obTool, i, -1, Calleno.OpenCNC.Cnc.ToolCompenstation.T_ToolNose);
                        }
                    }
                    else
                    {
                        if (EndNumber >= Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.Length)
                            return -1;
                        for (int i = StartNumber; i <= EndNumber; i++)
                        {
                            if (OffsetData[i - StartNumber].Length < LatheToolDataLength) continue;
                            // Same per-field sequence over the link, starting from GetLatheTool.
                            Calleno.OpenCNC.Cnc.TLatheTool obTool = Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.GetLatheTool(m_TCPClientLink, i);
                            int ij = 0;
                            for (int j = 0; j < LatheToolAxisMappingID.Length; j++)
                            {
                                obTool.LengthWear[LatheToolAxisMappingID[j]] = OffsetData[i - StartNumber][ij++];
                                Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.PutLatheTool(m_TCPClientLink,obTool, i, LatheToolAxisMappingID[j], Calleno.OpenCNC.Cnc.ToolCompenstation.T_LengthWear);
                            }
                            for (int j = 0; j < LatheToolAxisMappingID.Length; j++)
                            {
                                obTool.LengthGeometry[LatheToolAxisMappingID[j]] = OffsetData[i - StartNumber][ij++];
                                Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.PutLatheTool(m_TCPClientLink,obTool, i, LatheToolAxisMappingID[j], Calleno.OpenCNC.Cnc.ToolCompenstation.T_LengthGeometry);
                            }
                            obTool.RadiusGeometry = OffsetData[i - StartNumber][ij++];
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.PutLatheTool(m_TCPClientLink,obTool, i, -1, Calleno.OpenCNC.Cnc.ToolCompenstation.T_RadiusGeometry);
                            obTool.RadiusWear = OffsetData[i - StartNumber][ij++];
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.PutLatheTool(m_TCPClientLink,obTool, i, -1, Calleno.OpenCNC.Cnc.ToolCompenstation.T_RadiusWear);
                            obTool.ToolNose = Convert.ToInt16(OffsetData[i - StartNumber][ij++]);
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Lathe.PutLatheTool(m_TCPClientLink,obTool, i, -1, Calleno.OpenCNC.Cnc.ToolCompenstation.T_ToolNose);
                        }
                    }
                    return 0;
                case "MILL":
                    if (m_IsNeedRemoteServer)
                    {
                        if (EndNumber >= Calleno.OpenCNC.Cnc.ToolTable.Mill.Length)
                            return -1;
                        for (int i = StartNumber; i <= EndNumber; i++)
                        {
                            if (OffsetData[i - StartNumber].Length < MillToolDataLength) continue;
                            // Each field is written with its own PutMillTool call. The selectors
                            // pair radius geometry with G10L12, radius wear with G10L13, length
                            // geometry with G10L10 and length wear with G10L11.
                            Calleno.OpenCNC.Cnc.TMillTool obTool = Calleno.OpenCNC.Cnc.ToolTable.Mill[i];
                            obTool.RadiusGeometry = OffsetData[i - StartNumber][0];
                            Calleno.OpenCNC.Cnc.ToolTable.Mill.PutMillTool(obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L12);
                            obTool.RadiusWear = OffsetData[i - StartNumber][1];
                            Calleno.OpenCNC.Cnc.ToolTable.Mill.PutMillTool(obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L13);
                            obTool.LengthGeometry = OffsetData[i - StartNumber][2];
                            Calleno.OpenCNC.Cnc.ToolTable.Mill.PutMillTool(obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L10);
                            obTool.LengthWear = OffsetData[i - StartNumber][3];
                            Calleno.OpenCNC.Cnc.ToolTable.Mill.PutMillTool(obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L11);
                        }
                    }
                    else
                    {
                        if (EndNumber >= Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.Length)
                            return -1;
                        for (int i = StartNumber; i <= EndNumber; i++)
                        {
                            if (OffsetData[i - StartNumber].Length < MillToolDataLength) continue;
                            // Same per-field sequence over the link, starting from GetMillTool.
                            Calleno.OpenCNC.Cnc.TMillTool obTool = Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.GetMillTool(m_TCPClientLink, i);
                            obTool.RadiusGeometry = OffsetData[i - StartNumber][0];
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.PutMillTool(m_TCPClientLink,obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L12);
                            obTool.RadiusWear = OffsetData[i - StartNumber][1];
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.PutMillTool(m_TCPClientLink,obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L13);
                            obTool.LengthGeometry = OffsetData[i - StartNumber][2];
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.PutMillTool(m_TCPClientLink,obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L10);
                            obTool.LengthWear = OffsetData[i - StartNumber][3];
                            Calleno.OpenCNC.RemoteCnc.ToolTable.Mill.PutMillTool(m_TCPClientLink,obTool, i, Calleno.OpenCNC.Cnc.ToolCompenstation.G10L11);
                        }
                    }
                    return 0;
            }
            return -1;
        }
        #endregion 設定刀補

        #endregion Tool Offset


        #region General Information in CNC

        #region BS JOG RG 所在行號
        /// <summary>
        /// Local mode uses the CurrentLineno property; remote mode reads state word 10.
        /// </summary>
        public int CurrentLineNo {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return Calleno.OpenCNC.Cnc.State.CurrentLineno;
                }
                return Calleno.OpenCNC.RemoteCnc.State.GetValue(m_TCPClientLink, 10);
            }
        } 
        #endregion  BS JOG RG 所在行號

        #region BT JOG RG 所在語法
        public String CurrentBlock {
            get {
                if (m_IsNeedRemoteServer)
                {
                    //目前沒提供!
                    return "";
                }
                else
                {
                    // Remote mode asks for the current block text through GetCncCurBlock on the
                    // link.
                    return Calleno.OpenCNC.RemoteCnc.GetCncCurBlock(m_TCPClientLink);
                }
            }
        }
        #endregion BT JOG RG 所在語法

        #region NC-Buffer
        /// <summary>
        /// Remote only: GetCncFreeSpace divided by 1024 with integer division, so 2048000 becomes
        /// 2000 and any remainder is dropped. Local mode returns -1.
        /// </summary>
        public Int64 NcFreeSpace {
            get {
                if (m_IsNeedRemoteServer)
                {
                    return -1;
                }
                Int64 NcFreeSpace = Calleno.OpenCNC.RemoteCnc.GetCncFreeSpace(m_TCPClientLink) / 1024;
                return NcFreeSpace;
            }
        }
        #endregion NC-Buffer

        #region 取得硬碟特定資料夾下面檔案列表及其相關資訊

        /// <summary>
        /// Builds the folder path from the controller's NcFiles directory, a backslash and dir, and
        /// always goes over the link. Each row is name, size text, last-write time text, and
        /// DIRECTORY or FILE. A null listing returns -1 with FilesInfo null.
        /// </summary>
        public Int16 GetCncDirFilesInfo(string dir, out string[][] FilesInfo) {
            FilesInfo = null;
            String ncFilePath = Calleno.OpenCNC.RemoteCnc.LookupCncDirs(m_TCPClientLink, "NcFiles") + "\\" + dir;
            Calleno.OpenCNC.TMyFileInfo[] strFileList_Info = Calleno.OpenCNC.RemoteCnc.GetCncDirFilesInfo(m_TCPClientLink, ncFilePath);

            if (strFileList_Info == null) return -1;

            FilesInfo = new string[strFileList_Info.Length][];
            for (int i = 0; i < strFileList_Info.Length; i++){
                FilesInfo[i] = new string[4];
                FilesInfo[i][0] = strFileList_Info[i].cFileName;
                ulong fileSize = ((ulong)strFileList_Info[i].nFileSizeHigh << 32) + strFileList_Info[i].nFileSizeLow;
                FilesInfo[i][1] = fileSize.ToString();
                Int64 n = strFileList_Info[i].ftLastWriteTime.dwHighDateTime;
                n = (n << 32);
                DateTime lastWriteTime = DateTime.FromFileTimeUtc(n + (uint)strFileList_Info[i].ftLastWriteTime.dwLowDateTime);
                FilesInfo[i][2] = lastWriteTime.ToShortTimeString() + " " + lastWriteTime.ToShortDateString();
                // Bit 0x10 of the attributes is the Windows directory flag; anything without it is
                // reported as FILE.
                if ((strFileList_Info[i].dwFileAttributes & 0x00000010) != 0){
                    FilesInfo[i][3] = "DIRECTORY";
                }else {
                    FilesInfo[i][3] = "FILE";
                }
            }
            return 0;
        }
        #endregion

        #endregion General Information in CNC


        #region 檔案上傳(PC->機械端)

            #region 檔案是否結束
        /// <summary>
        /// True before any upload and after the Stopped handler has run; FileUpload clears it when
        /// it starts a transfer.
        /// </summary>
        public bool FileUploadDone {
            get {
                return this.m_FileUploadDone;
            }
        }
        #endregion 檔案是否結束

        #region 上傳錯誤代碼
        /// <summary>
        /// Meaningful once FileUploadDone is true: 0 when both transfer and install succeeded,
        /// SocketError when either failed.
        /// </summary>
        public short FileUploadErrorCode {
            get {
                return m_FileUploadErrorCode;
            }
        }

        #endregion 上傳錯誤代碼

        #region 上傳總封包個數
        /// <summary>
        /// Returns 0 whenever no transfer object exists, including after a finished upload, because
        /// the Stopped handler disposes and clears m_FileUpload.
        /// </summary>
        public uint FileUploadTotalProgress {
            get {
                if (m_FileUpload == null) return 0;
                return m_FileUpload.TotalProgress();
            }
        }
        #endregion 上傳總封包個數

        #region 上傳當下第幾個封包
        /// <summary>
        /// Same null rule as FileUploadTotalProgress.
        /// </summary>
        public uint FileUploadCurrentProgress {
            get {
                if (m_FileUpload == null) return 0;
                return m_FileUpload.CurrentProgress();
            }
        }
        #endregion 上傳當下第幾個封包

        #region 上傳NC檔案
        /// <summary>
        /// Starts an upload that is installed with TFILE_MODIFY after the transfer ends.
        /// UploadSoftware, UploadParamFile and UploadPlcFile differ only in the install method, and
        /// all share one transfer object and one set of status fields.
        /// </summary>
        public Int16 UploadNCFile(string SourceFilename, string DestinationFilename) {
            return FileUpload(SourceFilename, DestinationFilename, OcApiTCP.TModifyMethods.TFILE_MODIFY);
        }
        #endregion 上傳NC檔案
 
        #region FileUpload
        private Int16 FileUpload(string SourceFilename, string DestinationFilename, OcApiTCP.TModifyMethods ModifyMethods) {
            // Creates the transfer object on first use, or again after a finished transfer cleared
            // it, and subscribes FileSend_Stopped once per new object.
            if (m_FileUpload == null){
                if (m_IsNeedRemoteServer){
                    m_FileUpload = new OcApiTCP.FileSend();
                }else {
                    m_FileUpload = new OcApiTCP.FileSend(m_TCPClientLink);
                }
                m_FileUpload.Stopped += new OcApiTCP.FileSendStoppedEventHandler(FileSend_Stopped);
            }

            //設定modify function
            m_FileuploadModifyMethods = ModifyMethods;
            // Status is reset and the done flag cleared before Start. If Start returns false, the
            // method returns ErrorFunctionNotExecuted while FileUploadDone stays false, so callers
            // should check this return before polling.
            m_FileUploadErrorCode = (Int16)ErrorCode.NormalTermination;
            m_FileUploadDone = false;
            bool bRet = m_FileUpload.Start(SourceFilename, DestinationFilename);
            if (bRet == true) return (Int16)ErrorCode.NormalTermination;
            return (Int16)ErrorCode.ErrorFunctionNotExecuted;
        }

        /// <summary>
        /// Runs when the library reports the transfer finished. The transfer object is disposed and
        /// cleared first, so the progress properties fall back to 0. Only a transfer without error
        /// goes on to install the file with the stored method, and a transfer or install error both
        /// record SocketError. The done flag is set last, after the error code.
        /// </summary>
        private void FileSend_Stopped(Calleno.OpenCNC.OcApiTCP.FileSend Sender, Calleno.OpenCNC.OcApiTCP.TErrorCode ErrorNO) {
            m_FileUpload.Dispose();
            m_FileUpload = null;

            if (ErrorNO == OcApiTCP.TErrorCode.TEC_NO_ERROR)
            {
                OcApiTCP.TModifyError modifyErrorNO;
                if (m_IsNeedRemoteServer){
                    modifyErrorNO = Calleno.OpenCNC.OcApiTCP.Install(m_FileuploadModifyMethods);
                }else{
                    modifyErrorNO = OcApiTCP.MultiTCPInstall(m_TCPClientLink,m_FileuploadModifyMethods);
                }

                if (modifyErrorNO == Calleno.OpenCNC.OcApiTCP.TModifyError.TME_NO_ERROR)
                {
                    m_FileUploadErrorCode = (Int16)ErrorCode.NormalTermination;
                }
                else
                {
                    m_FileUploadErrorCode = (Int16)ErrorCode.SocketError; //modify有錯誤?
                }
            }
            else
            {
                m_FileUploadErrorCode = (Int16)ErrorCode.SocketError;
            }
            m_FileUploadDone = true;
        }
        #endregion FileUpload

        #endregion 檔案上傳(PC->機械端)

        #region 上傳進度

        #region 是否下載完成
        /// <summary>
        /// True before any download and after FileDownload_Stopped has run; FileDownload clears it
        /// when it starts.
        /// </summary>
        public bool FileDownloadDone {
            get { 
                return m_FileDownloadDone;
            }
        }
        #endregion 是否下載完成

        #region 下載錯誤代碼
        /// <summary>
        /// Meaningful once FileDownloadDone is true: 0 on success, SocketError on any transfer
        /// error.
        /// </summary>
        public short FileDownloadErrorCode {
            get {
                return m_FileDownloadErrorCode;
            }
        }

        #endregion 下載錯誤代碼

        #region 下載總封包個數
        /// <summary>
        /// Returns 0 whenever no download object exists, including after a finished download.
        /// </summary>
        public uint FileDownloadTotalProgress {
            get {
                if (m_FileDownload == null) return 0;
                return m_FileDownload.TotalProgress();
            }
        }
        #endregion 下載總封包個數

        #region 下載當下第幾個封包
        /// <summary>
        /// Same null rule as FileDownloadTotalProgress.
        /// </summary>
        public uint FileDownloadCurrentProgress {
            get {
                if (m_FileDownload == null) return 0;
                return m_FileDownload.CurrentProgress();
            }
        }
        #endregion 下載當下第幾個封包
        #endregion 上傳進度

        #region 檔案下載(機械端->PC)

        #region 下載NC檔案
        /// <summary>
        /// SourceFilename is relative to the controller's NcFiles directory and joined with
        /// Path.Combine. A rooted SourceFilename replaces the directory entirely, as Path.Combine
        /// does.
        /// </summary>
        public Int16 DownloadNCFile(string SourceFilename, string DestinationFilename) {
            return FileDownload(Path.Combine(NcGetDirs("NcFiles"), SourceFilename), DestinationFilename);
        }
        #endregion 下載NC檔案
    
        #region FileDownload
        /// <summary>
        /// Same lifecycle as FileUpload, with FileDownload_Stopped as the completion handler and no
        /// install step. Start receives the destination first and the source second.
        /// </summary>
        private Int16 FileDownload(string SourceFilename, string DestinationFilename) {

            if (m_FileDownload == null){
                if (m_IsNeedRemoteServer){
                    m_FileDownload = new OcApiTCP.FileDownload();
                }else{
                    m_FileDownload = new OcApiTCP.FileDownload(m_TCPClientLink);
                }
                m_FileDownload.Stopped += new OcApiTCP.FileDownloadStoppedEventHandler(FileDownload_Stopped);
            }

            m_FileDownloadErrorCode = (Int16)ErrorCode.NormalTermination;
            m_FileDownloadDone = false;
            bool bRet = m_FileDownload.Start(DestinationFilename, SourceFilename);
            if (bRet == true) return (Int16)ErrorCode.NormalTermination;
            return (Int16)ErrorCode.ErrorFunctionNotExecuted;
        }

        /// <summary>
        /// Disposes and clears the transfer object, maps any library error to SocketError, then
        /// sets the done flag last.
        /// </summary>
        private void FileDownload_Stopped(Calleno.OpenCNC.OcApiTCP.FileDownload Sender, Calleno.OpenCNC.OcApiTCP.TErrorCode ErrorNO) {
            m_FileDownload.Dispose();
            m_FileDownload = null;
            if (ErrorNO == Calleno.OpenCNC.OcApiTCP.TErrorCode.TEC_NO_ERROR){
                m_FileDownloadErrorCode = (Int16)ErrorCode.NormalTermination;
            }else{
                m_FileDownloadErrorCode = (Int16)ErrorCode.SocketError;
            }
            m_FileDownloadDone = true;
        }
        #endregion FileDownload

        #endregion 檔案下載(機械端->PC)


        #region 檔案處理(刪除)
        /// <summary>
        /// FilePath goes to the library as given, with no directory prefix; a true result maps to 0
        /// and false to -1.
        /// </summary>
        public Int16 DelCncFile(string FilePath) {
            bool Success;
            if (m_IsNeedRemoteServer)
            {
                Success=OcApiTCP.TCPFileDelete(FilePath);
            }
            else
            {
                Success = OcApiTCP.TCPFileDelete(m_TCPClientLink, FilePath);
            }
            if (Success)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion 檔案處理(刪除)

        #region 取得硬碟特定資料夾下面檔案列表
        /// <summary>
        /// The library returns one string with entries separated by |. The first piece is dropped
        /// and every later piece becomes a one-element row, so a|b.nc|c.nc gives [b.nc] and [c.nc].
        /// A string without | gives an empty array, and null gives -1 with Files null.
        /// </summary>
        public Int16 GetCncDirFiles(string DirPath, out String[][] Files) {
            Files = null;
            String[] Pieces;
            String FileList;
            if (m_IsNeedRemoteServer) {
                FileList = Calleno.OpenCNC.Cnc.GetCncDirFiles(DirPath);
            } else {
                FileList = Calleno.OpenCNC.RemoteCnc.GetCncDirFiles(m_TCPClientLink,DirPath);
            }
            if (FileList == null) return -1;
            Pieces = FileList.Split('|');
            Files = new string[Pieces.Length - 1][];
            for (int i = 1; i < Pieces.Length; i++) {
                Files[i - 1] = new string[1];
                Files[i - 1][0] = Pieces[i];
            }
            return 0;
        }
        #endregion 取得硬碟特定資料夾下面檔案列表

        #region 取得檔案目錄
        /// <summary>
        /// Maps a directory key, such as NcFiles or System as used elsewhere in this class, to the
        /// controller's folder path.
        /// </summary>
        public String NcGetDirs(String key) {
            if (m_IsNeedRemoteServer)
            {
                return Calleno.OpenCNC.Cnc.LookupCncDirs(key);
            }
            else
            {
                return Calleno.OpenCNC.RemoteCnc.LookupCncDirs(m_TCPClientLink, key);
            }
        }
        #endregion 取得檔案目錄
        #endregion 檔案處理(刪除)

        #region USB Related Function

        #region 取得USB DIR
        /// <summary>
        /// Slot 0 is \USBDisk; any slot n above 0 gets n + 1 appended, so slot 1 is \USBDisk2 and
        /// slot 8 is \USBDisk9.
        /// </summary>
        private string getUSBPath(int nUSBIndex){
            int k = nUSBIndex + 1;
            string outPathStr = "\\USBDisk";
            if (nUSBIndex == 0)
            {
                outPathStr += "";
            }
            else
            {
                outPathStr += k.ToString();
            }
            return outPathStr;
        }
        #endregion 取得USB DIR

        #region 取得RySync系統檔案路徑
        private void checkAllUSBExist(){
            // Replaces isUSBExist with a fresh array and lists each slot's path over the link. A
            // slot counts as present when its listing is neither null nor empty.
            isUSBExist = new bool[USB_Count];
            //檢查每個USBIndex路徑是否存在
            for (int nUSBIndex = 0; nUSBIndex < USB_Count; nUSBIndex++)
            {
                bool exist = false;
                string path = getUSBPath(nUSBIndex);
                String getDir = Calleno.OpenCNC.RemoteCnc.GetCncDirFiles(m_TCPClientLink, path);
                if (!string.IsNullOrEmpty(getDir)) {
                    exist = true;
                }
                isUSBExist[nUSBIndex] = exist;
           }
        }
        #endregion 取得RySync系統檔案路徑

        #region 取得USB離線檔案資訊
        private Int16 GetUSBDirFileInfo(int nUSBIndex, out string[][] USBFilesInfo){
            // Relies on isUSBExist from an earlier checkAllUSBExist. A slot marked absent returns
            // NoUSB and a null listing returns USBEmpty, both with a null out. Rows use the same
            // four-column layout as GetCncDirFilesInfo.
            USBFilesInfo = null;

            if (isUSBExist[nUSBIndex] == false) return (Int32)ErrorCode.NoUSB;
            String filePath = getUSBPath(nUSBIndex);
            Calleno.OpenCNC.TMyFileInfo[] strFileList_Info = Calleno.OpenCNC.RemoteCnc.GetCncDirFilesInfo(m_TCPClientLink, filePath);

            if (strFileList_Info == null) return (Int32)ErrorCode.USBEmpty;

            USBFilesInfo = new string[strFileList_Info.Length][];
            for (int i = 0; i < strFileList_Info.Length; i++){
                USBFilesInfo[i] = new string[4];
                USBFilesInfo[i][0] = strFileList_Info[i].cFileName;
                ulong fileSize = ((ulong)strFileList_Info[i].nFileSizeHigh << 32) + strFileList_Info[i].nFileSizeLow;
                USBFilesInfo[i][1] = fileSize.ToString();
                Int64 n = strFileList_Info[i].ftLastWriteTime.dwHighDateTime;
                n = (n << 32);
                DateTime lastWriteTime = DateTime.FromFileTimeUtc(n + (uint)strFileList_Info[i].ftLastWriteTime.dwLowDateTime);
                USBFilesInfo[i][2] = lastWriteTime.ToShortTimeString() + " " + lastWriteTime.ToShortDateString();
                if ((strFileList_Info[i].dwFileAttributes & 0x00000010) != 0){
                    USBFilesInfo[i][3] = "DIRECTORY";
                }else{
                    USBFilesInfo[i][3] = "FILE";
                }
            }
            return (Int32)ErrorCode.NormalTermination;
        }
        #endregion 取得USB離線檔案資訊

        #region DetecUSB
        /// <summary>
        /// Probes all slots again on every call and returns true at the first present one.
        /// Afterwards isUSBExist reflects this probe for GetUSBDirFileInfo.
        /// </summary>
        public Boolean IsUSBExist() {
            Boolean USBExist = false;
            checkAllUSBExist();
            for (int index = 0; index < USB_Count; index++) {
                if (isUSBExist[index]) {
                    USBExist = true;
                    return USBExist;
                }
            }
            return USBExist;
        }
        #endregion DetecUSB

        #endregion USB Related Function


        #region 軟體串口上傳

            #region 

        /// <summary>
        /// Same shared transfer as UploadNCFile, installed with TSOFTWARE_MODIFY.
        /// </summary>
        public Int16 UploadSoftware(string SourceFilename, string DestinationFilename) {
            return FileUpload(SourceFilename, DestinationFilename, OcApiTCP.TModifyMethods.TSOFTWARE_MODIFY);
        }


        /// <summary>
        /// 上傳參數
        /// </summary>
        /// <param name="SourceFilename"></param>
        /// <param name="DestinationFilename"></param>
        /// <returns></returns>
        public Int16 UploadParamFile(string SourceFilename, string DestinationFilename) {
            // Same shared transfer as UploadNCFile, installed with TPARM_MODIFY.
            return FileUpload(SourceFilename, DestinationFilename, OcApiTCP.TModifyMethods.TPARM_MODIFY);
        }

        /// <summary>
        /// PLC梯形圖
        /// </summary>
        /// <param name="SourceFilename"></param>
        /// <param name="DestinationFilename"></param>
        /// <returns></returns>
        public Int16 UploadPlcFile(string SourceFilename, string DestinationFilename) {
            // Same shared transfer as UploadNCFile, installed with TPLD_MODIFY.
            return FileUpload(SourceFilename, DestinationFilename, OcApiTCP.TModifyMethods.TPLD_MODIFY);
        }

        #endregion 上傳

        #endregion 軟體上傳


        #region PLC Function

            #region PLC 讀寫
        /// <summary>
        /// Case-insensitive: i, o, c, s and a return 0, r returns 2, and any other text returns -1.
        /// </summary>
        public Int16 GetPLCType(string Addr) {
            switch (Addr.ToUpper()) {
                case "I":
                    return 0;
                case "O":
                    return 0;
                case "C":
                    return 0;
                case "S":
                    return 0;
                case "A":
                    return 0;
                case "R":
                    return 2;
            }
            return -1;
        }

        /// <summary>
        /// Both ends are inclusive, so 10 to 17 reads 8 values in one Dump call. The limit is the
        /// area's Length, read live from the controller. A reversed or negative range, or an end
        /// above that Length, returns -1 with a null array.
        /// </summary>
        public Int16 GetPLCIBit(int PlcStart, int PlcEnd, out byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.IBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.IBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.IBit.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.IBit.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit, over the O bit area.
        /// </summary>
        public Int16 GetPLCOBit(int PlcStart, int PlcEnd, out byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.OBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.OBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.OBit.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.OBit.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit, over the C bit area.
        /// </summary>
        public Int16 GetPLCCBit(int PlcStart, int PlcEnd, out byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.CBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.CBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.CBit.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.CBit.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit, over the S bit area.
        /// </summary>
        public Int16 GetPLCSBit(int PlcStart, int PlcEnd, out byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.SBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.SBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.SBit.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.SBit.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit, over the A bit area.
        /// </summary>
        public Int16 GetPLCABit(int PlcStart, int PlcEnd, out byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.ABit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.ABit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.ABit.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.ABit.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit, returning R register values as ints.
        /// </summary>
        public Int16 GetPLCRegiter(int PlcStart, int PlcEnd, out int[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.RRegister.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.RRegister.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            return 0;
        }

        /// <summary>
        /// Reads a string starting at R register Raddress. The address must lie from 0 to the
        /// register Length; otherwise the result is -1 with a null string.
        /// </summary>
        public Int16 GetPLCRegiter(int Raddress, out string PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.RRegister.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.Length(m_TCPClientLink);
            }
            if (Raddress < 0 || Raddress > max) {
                PlcData = null;
                return -1;
            }
            if (m_IsNeedRemoteServer) {
                PlcData = Calleno.OpenCNC.Cnc.PLC.RRegister.GetString(Raddress);
            } else {
                PlcData = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetString(m_TCPClientLink, Raddress);
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit. Returns three parallel arrays, holding elapsed value,
        /// setting and state per timer, sized by what the dump returned.
        /// </summary>
        public Int16 GetPLCTimer(int PlcStart, int PlcEnd, out int[] Value, out int[] Setting, out short[] State) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.Timer.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.Timer.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                Value = null;
                Setting = null;
                State = null;
                return -1;
            }
            Calleno.OpenCNC.TPlcTimer[] Timers;
            if (m_IsNeedRemoteServer) {
                Timers = Calleno.OpenCNC.Cnc.PLC.Timer.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                Timers = Calleno.OpenCNC.RemoteCnc.PLC.Timer.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            Value = new int[Timers.Length];
            Setting = new int[Timers.Length];
            State = new short[Timers.Length];
            for (int i = 0; i < Timers.Length; i++) {
                Value[i] = Timers[i].Elapse;
                Setting[i] = Timers[i].Setting;
                State[i] = Timers[i].State;
            }
            return 0;
        }

        /// <summary>
        /// Same range rules as GetPLCIBit. Returns parallel arrays of count, setting and state per
        /// counter.
        /// </summary>
        public Int16 GetPLCCounter(int PlcStart, int PlcEnd, out int[] Value, out int[] Setting, out short[] State) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.Counter.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.Counter.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) {
                Value = null;
                Setting = null;
                State = null;
                return -1;
            }
            Calleno.OpenCNC.TPlcCounter[] Counters;
            if (m_IsNeedRemoteServer) {
                Counters = Calleno.OpenCNC.Cnc.PLC.Counter.Dump(PlcStart, PlcEnd - PlcStart + 1);
            } else {
                Counters = Calleno.OpenCNC.RemoteCnc.PLC.Counter.Dump(m_TCPClientLink, PlcStart, PlcEnd - PlcStart + 1);
            }
            Value = new int[Counters.Length];
            Setting = new int[Counters.Length];
            State = new short[Counters.Length];
            for (int i = 0; i < Counters.Length; i++) {
                Value[i] = Counters[i].Count;
                Setting[i] = Counters[i].Setting;
                State[i] = Counters[i].State;
            }
            return 0;
        }

        /// <summary>
        /// Writes one address per call, taking element i - PlcStart of PlcData for address i.
        /// PlcData needs at least PlcEnd - PlcStart + 1 items; a shorter array throws partway,
        /// after the earlier addresses are already written.
        /// </summary>
        public Int16 SetPLCIBit(int PlcStart, int PlcEnd, byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.IBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.IBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) return -1;
            if (m_IsNeedRemoteServer) {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.Cnc.PLC.IBit[i] = PlcData[i - PlcStart];
                }
            } else {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.RemoteCnc.PLC.IBit.PutValue(m_TCPClientLink, i, PlcData[i - PlcStart]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same range rules and per-address writes as SetPLCIBit, over the C bit area.
        /// </summary>
        public Int16 SetPLCCBit(int PlcStart, int PlcEnd, byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.CBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.CBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) return -1;
            if (m_IsNeedRemoteServer) {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.Cnc.PLC.CBit[i] = PlcData[i - PlcStart];
                }
            } else {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.RemoteCnc.PLC.CBit.PutValue(m_TCPClientLink, i, PlcData[i - PlcStart]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same range rules and per-address writes as SetPLCIBit, over the S bit area.
        /// </summary>
        public Int16 SetPLCSBit(int PlcStart, int PlcEnd, byte[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.SBit.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.SBit.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) return -1;
            if (m_IsNeedRemoteServer) {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.Cnc.PLC.SBit[i] = PlcData[i - PlcStart];
                }
            } else {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.RemoteCnc.PLC.SBit.PutValue(m_TCPClientLink, i, PlcData[i - PlcStart]);
                }
            }
            return 0;
        }

        /// <summary>
        /// Same range rules and per-address writes as SetPLCIBit, over the R registers.
        /// </summary>
        public Int16 SetPLCRegister(int PlcStart, int PlcEnd, int[] PlcData) {
            int max;
            if (m_IsNeedRemoteServer) {
                max = Calleno.OpenCNC.Cnc.PLC.RRegister.Length;
            } else {
                max = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.Length(m_TCPClientLink);
            }
            if (PlcEnd < PlcStart || PlcStart < 0 || PlcEnd < 0 || PlcEnd > max) return -1;
            if (m_IsNeedRemoteServer) {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.Cnc.PLC.RRegister[i] = PlcData[i - PlcStart];
                }
            } else {
                for (int i = PlcStart; i <= PlcEnd; i++) {
                    Calleno.OpenCNC.RemoteCnc.PLC.RRegister.PutValue(m_TCPClientLink, i, PlcData[i - PlcStart]);
                }
            }
            return 0;
        }
        #endregion PLC 讀寫

            #region 梯形圖版本
        public String GetPLCVersion()
        {
            // Splits R register 1019 into n / 100 and n % 100: 312 gives V3.12. The second part is
            // not zero-padded, so 305 gives V3.5.
            int n;
            if (m_IsNeedRemoteServer)
            {
                n = Calleno.OpenCNC.Cnc.PLC.RRegister[1019];
            }
            else
            {
                n = Calleno.OpenCNC.RemoteCnc.PLC.RRegister.GetValue(m_TCPClientLink, 1019);
            }
            return "V" + (n / 100) + "." + (n % 100);
        }
        #endregion 梯形圖版本

        #region PLC Ladder
        /// <summary>
        /// PLC Ladder
        /// </summary>
        /// <param name="DestinationFilename"></param>
        /// <returns></returns>
        public Int16 DownloadLadderFile(string DestinationFilename) {
            // Downloads Ladder\cnc.lad from the System folder through the shared FileDownload
            // path. Progress and result are read from the FileDownload properties, and the
            // transfer object is the same one DownloadNCFile uses.
            String SourceFilename;
            if (m_IsNeedRemoteServer)
            {
                SourceFilename = Calleno.OpenCNC.Cnc.LookupCncDirs("System") + "\\Ladder\\cnc.lad";
            }
            else
            {
                SourceFilename = Calleno.OpenCNC.RemoteCnc.LookupCncDirs(m_TCPClientLink, "System") + "\\Ladder\\cnc.lad";
            }
            return FileDownload(SourceFilename, DestinationFilename);
        }
        #endregion PLC Ladder

        #region PLC獲取數據

        public Int16 GetDebugVar(int StartNumber, int EndNumber, out int[] DebugValue)
        {
            // The inclusive range is checked against the live DebugVar Length. On success one Dump
            // call fills DebugValue; on failure it stays null and -1 is returned.
            DebugValue = null;
            int max;
            if (m_IsNeedRemoteServer)
            {
                max = Calleno.OpenCNC.Cnc.DebugVar.Length;
            }
            else
            {
                max = Calleno.OpenCNC.RemoteCnc.DebugVar.Length(m_TCPClientLink);
            }
            if (StartNumber < 0 || EndNumber < 0 || StartNumber > EndNumber || EndNumber > max) return -1;
            if (m_IsNeedRemoteServer)
            {
                DebugValue = Calleno.OpenCNC.Cnc.DebugVar.Dump(StartNumber, EndNumber - StartNumber + 1);
            }
            else
            {
                DebugValue = Calleno.OpenCNC.RemoteCnc.DebugVar.Dump(m_TCPClientLink,StartNumber, EndNumber - StartNumber + 1);
            }
            return 0;
        }
        #endregion PLC獲取數據

        #region  通過DATA PLC訪問系統變數
        /// <summary>
	    /// 通過DATA PLC訪問系統變數
	    /// </summary>
	    /// <param name="id">常量型數據類型</param>
	    /// <param name="StartNumber">開始地址</param>
	    /// <param name="EndNumber">結束地址</param>
	    /// <param name="SystemVar">傳回結果</param>
	    /// <returns>0正常;其他異常</returns>
        public Int16 GetSystemVar(int id, int StartNumber, int EndNumber, out double[] SystemVar) {
           
            // id selects the system variable group, as group 1 does in GetWorkPieceData. The range
            // is inclusive, and no upper limit is checked here.
            if (StartNumber < 0 || EndNumber < 0 || StartNumber > EndNumber){
                SystemVar = null;
                return -1;
            }
            object[] vals;
            // The result is allocated before the read, so a null dump returns -1 with a
            // zero-filled array rather than null, and a shorter dump leaves its tail at 0. VACANT
            // values also become 0.
            SystemVar = new double[EndNumber - StartNumber + 1];
            if (m_IsNeedRemoteServer)
            {
                vals = Calleno.OpenCNC.Cnc.SystemVar.Dump(id, StartNumber, EndNumber - StartNumber + 1);
            }
            else
            {
                vals = Calleno.OpenCNC.RemoteCnc.SystemVar.Dump(m_TCPClientLink, id, StartNumber, EndNumber - StartNumber + 1);
            }
            if (vals == null) return -1;
            for (int i = 0; i < vals.Length; i++){
                if (vals[i].ToString().ToUpper().IndexOf("VACANT") >= 0){
                    SystemVar[i] = 0;
                }else{
                    SystemVar[i] = Convert.ToDouble(vals[i]);
                }
            }
            return 0;
        }
        #endregion  透過DATA PLC訪問系統變數
        #endregion PLC Function

        #region NC OPLog

        #region 讀取歷史操作記錄
        /// <summary>
        /// 讀取歷史操作記錄
        /// </summary>
        /// <param name="OPLog">訊息字串</param>
        /// <param name="count">當<=0即使用全部LOG(可能有數百萬筆LOG)</param>
        /// <returns></returns>
        public Int16 READ_nc_OPLog(out String[] OPLog, ref int count) {
            int i = 0;
            OPLog = null;
            // Local mode uses the Cnc reader and remote mode a RemoteCnc reader bound to the link;
            // both are used through the Cnc.OPLogReader type.
            Calleno.OpenCNC.Cnc.OPLogReader OPLogReader;
            if (m_IsNeedRemoteServer) {
                OPLogReader = new Calleno.OpenCNC.Cnc.OPLogReader();
            } else {
                OPLogReader = new Calleno.OpenCNC.RemoteCnc.OPLogReader(m_TCPClientLink);
            }

            // count works both ways. A positive request is capped at EstimateTotalCount, so asking
            // for 50 when 20 exist reads 20 and reports 20 back. Zero or less asks for the whole
            // estimate. If the result is still 0, the method returns -1 with OPLog null.
            if (count > 0) {
                count = Math.Min(OPLogReader.EstimateTotalCount, count);
            } else {
                count = OPLogReader.EstimateTotalCount;
            }

            if (count <= 0) {
                return -1;
            }
            // One ReadNext call fetches up to count entries, and a null result returns -1; count
            // then becomes the number it returned, which can be below the estimate. Each
            // entry becomes display text through MMICommon's Log.GetLogDisplay.
            Calleno.OpenCNC.Cnc.TOPLog[] obLog = OPLogReader.ReadNext((uint)count);
            if (obLog == null) {
                return -1;
            }
            count = obLog.Length;
            OPLog = new String[count];
            for (; i < count; i++) {
                OPLog[i] = Calleno.MMICommon.Log.GetLogDisplay(obLog[i]);
            }
            return 0;
        }
        #endregion 讀取歷史操作記錄

        #region 將DEMO用的NC點選起來
        public Int16 AssignMainProgram(String ProgName) {
            // Only local mode selects the program, passing the fixed arguments 0 and 1 after the
            // name. Remote mode and any exception return VersionMismach.
            try{
                if (m_IsNeedRemoteServer){
                    Calleno.OpenCNC.Cnc.AssignMainProgram(ProgName, 0, 1);
                }else{
                    return (Int32)ErrorCode.VersionMismach;
                }
            }catch{
                return (Int32)ErrorCode.VersionMismach;
            }
            return 0;
        }
        #endregion 將DEMO用的NC點選起來
        #endregion NC OPLog.

        #region 取遠端檔案

        #region 取得兩電腦是否互容
        /// <summary>
        /// Static probe: asks the kernel server at IPAddr for its version within Timeout and
        /// returns true when the call returns 0. The version and error code are discarded.
        /// </summary>
        public static bool IsDipoleSupported(String IPAddr,uint Timeout) {
            uint ServerVersion = 0;
            OcApiTCP.TErrorCode errorCode = OcApiTCP.TErrorCode.TEC_NO_ERROR;
            if (Calleno.OpenCNC.OcApiTCP.GetRemoteKernelServerVersion(IPAddr, Timeout, out ServerVersion, out errorCode) == 0) {
                return true;
            }
            return false;
        }

        #region 回呼是否可運作的次數重試
        /// <summary>
        /// Counts retry callbacks and sets bCancel once the count reaches OcApiTCP.RetriedTime,
        /// then resets the count. With RetriedTime 1, as Connect and OCAPIInit set it, the very
        /// first retry is cancelled.
        /// </summary>
        void OcApiTCP_TCPRetrying(OcApiTCP.TErrorCode uErrorNO, string lpFunctionName, ref bool bCancel) {
            m_nRetryNo++;
            if (m_nRetryNo >= OcApiTCP.RetriedTime) {
                bCancel = true;
                m_nRetryNo = 0;
            }
        }
        #endregion 回呼是否可運作的次數重試

        /// <summary>
        /// Opens the library's global connection to host, not the per-object link that Connect
        /// uses, and on success limits retries to 1. The retry handler is attached whether or not
        /// the connection succeeded.
        /// </summary>
        public bool OCAPIInit(String host, int TimeOut) {

            bool bRet = OcApiTCP.Connect(host, TimeOut);

            if (bRet == true){
                Calleno.OpenCNC.OcApiTCP.RetriedTime = 1;
            }            
            OcApiTCP.TCPRetrying += new OcApiTCP.RetryingEventHandler(OcApiTCP_TCPRetrying);

            return bRet;
        }
        #endregion 取得兩電腦是否互容

        /// <summary>
        /// The first call creates the link with the constructor's IP and timeout, writing the
        /// handle into m_TCPClientLink; later calls, including after DisConnect, reconnect the
        /// existing link. The link is tested only when a handle exists. If it is live, retries are
        /// limited to 1 and the retry handler is attached and bound to this link. Returns false
        /// when no handle exists or the link is not connected.
        /// </summary>
        public bool Connect() {
            if (m_TCPClientLink == IntPtr.Zero)
            {
                RemoteOcApi.MULTITCPAddLink(m_IPAddress, ref m_TCPClientLink, m_timeout);
            }
            else
            {
                RemoteOcApi.MultiTCPConnect(m_TCPClientLink, m_IPAddress);
            }
            bool isDipoleSupported = false;
            if (m_TCPClientLink != IntPtr.Zero)
            {
                isDipoleSupported = IsConnected();
                if (isDipoleSupported)
                {
                    Calleno.OpenCNC.OcApiTCP.RetriedTime = 1;
                    OcApiTCP.TCPRetrying += new OcApiTCP.RetryingEventHandler(OcApiTCP_TCPRetrying);
                    OcApiTCP.TCPSetRetryingCallback(m_TCPClientLink);
                }
            }
            return isDipoleSupported;
        }

        /// <summary>
        /// Local mode closes the library's global connection. Remote mode disconnects the link but
        /// keeps the handle, so Connect can reconnect it and Dispose can still remove it.
        /// </summary>
        public void DisConnect() {
            if (m_IsNeedRemoteServer)
            {
                Calleno.OpenCNC.OcApiTCP.Disconnect();
            }
            else
            {
                if (m_TCPClientLink != IntPtr.Zero)
                {
                    RemoteOcApi.MultiTCPDisconnect(m_TCPClientLink);
                }
            }
        }

        /// <summary>
        /// Same version probe as IsDipoleSupported, for any host. The timeout is cast to uint, so a
        /// negative value wraps to a large unsigned number.
        /// </summary>
        public bool IsConnected(string host, int timeout)
        {
            uint ServerVersion = 0;
            OcApiTCP.TErrorCode errorCode = OcApiTCP.TErrorCode.TEC_NO_ERROR;
            int result = OcApiTCP.GetRemoteKernelServerVersion(host, (uint)timeout, out ServerVersion, out errorCode);
            if (result == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 取得是否連線
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        {
            // Asks RemoteCnc.isConntected about m_TCPClientLink; in local mode that handle is
            // never set and stays zero.
            return Calleno.OpenCNC.RemoteCnc.isConntected(m_TCPClientLink);
        }
        #endregion 取遠端檔案

        #region Construct and Disconstruct
        /// <summary>
        /// Zero until Connect creates the link, and zero again after Dispose; every RemoteCnc call
        /// in this class passes it.
        /// </summary>
        private IntPtr m_TCPClientLink = IntPtr.Zero; //確認控制端tcpip有被釋放
        /// <summary>
        /// Mode switch for the whole class. It is true after the parameterless constructor, where
        /// every member uses the in-process Cnc API, and false after the IP constructors, where
        /// members go through RemoteCnc and the link.
        /// </summary>
        private bool m_IsNeedRemoteServer = true;
        /// <summary>
        /// Used only by Connect, when it creates or reconnects the link.
        /// </summary>
        private string m_IPAddress;
        /// <summary>
        /// Passed to MULTITCPAddLink when Connect creates the link.
        /// </summary>
        private uint m_timeout;
        /// <summary>
        /// Makes the cleanup in Dispose run at most once, whether it is called directly or from the
        /// finalizer.
        /// </summary>
        private bool m_isDisposed;

        //建構，若有遠端主機伺服，則false，若沒有則為true，
        public JaldaTo()
        {
            // Local access: no address or timeout is stored.
            m_IsNeedRemoteServer = true;
        }
        public JaldaTo(string IPAddress)
        {
            // Remote access with the default TIMEOUT; no connection is made until Connect.
            this.m_IPAddress = IPAddress;
            this.m_timeout = TIMEOUT;
            m_IsNeedRemoteServer = false;
        }
        public JaldaTo(string IPAddress, uint timeout)
        {
            // Remote access with a caller-chosen timeout; no connection is made until Connect.
            this.m_IPAddress = IPAddress;
            this.m_timeout = timeout;
            m_IsNeedRemoteServer = false;
        }

        ~JaldaTo() {
            // Runs the same cleanup as Dispose when the object was never disposed, so the link is
            // still removed.
            Dispose(false);
        }

        public void Dispose() {
            // Suppresses the finalizer after cleanup so the cleanup does not run a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing){
            // In remote mode, removes the link from the library, then zeroes the handle and marks
            // the object disposed; later calls return at once.
            if (m_isDisposed)
                return;

            if (!m_IsNeedRemoteServer)
            {
                Calleno.OpenCNC.RemoteOcApi.MULTITCPRemoveLink(m_TCPClientLink);
            }
            m_TCPClientLink = IntPtr.Zero;
            m_isDisposed = true;
        }
        #endregion Construct and Disconstruct

        #region 軟體測試
        public Int16 DownloadWorkRecord(string DestinationFilename) //using software to download workrecord
        {
            // Fetches User\Records.str from the folder beside NcFiles, reached through the ..
            // step, using the shared download path, so progress and result come from the
            // FileDownload properties.
            String SourceFilename;
            if (m_IsNeedRemoteServer) {
                SourceFilename = Calleno.OpenCNC.Cnc.LookupCncDirs("NcFiles") + "\\..\\User\\Records.str";
            }else{
                SourceFilename = Calleno.OpenCNC.RemoteCnc.LookupCncDirs(m_TCPClientLink, "NcFiles") + "\\..\\User\\Records.str"; 
            }
            return FileDownload(SourceFilename, DestinationFilename);
        }

        #endregion 軟體測試
    }
}
