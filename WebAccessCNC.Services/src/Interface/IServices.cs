using System.Threading.Tasks;

namespace WebAccessCNC.Services.Interface
{
    public interface IServices
    {
        WebAccess WebAccess { set; get; }

        // Status Bar 狀態資訊

        /// <summary>取得多機台 Status Bar 資訊</summary>
        Task<StatusBarListOutput> GetStatusBarData();

        /// <summary>取得單一機台 Status Bar 資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<StatusBarOutput> GetStatusBarData(int id);

        /// <summary>取得全部機台資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<AllInfoOutput> GetAllInfoData(int id);

        // Normal 一般資訊

        /// <summary>取得一般機台資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<NormalOutput> GetNormalData(int id);

        // Status 目前進給/主軸狀態

        /// <summary>取得機台目前進給/主軸狀態</summary>
        /// <param name="id">設備 Id</param>
        Task<StatusOutput> GetStatusData(int id);

        // Position 機械加工位置/速度

        /// <summary>取得機械加工位置/速度資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<PositionOutput> GetPositionData(int id);

        // GCode 目前加工G代碼資訊

        /// <summary>取得目前加工G代碼資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<GCodeOutput> GetGCodeData(int id);

        // OtherCode 其他加工M/S代碼資訊

        /// <summary>取得目前加工M/S代碼資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<OtherCodeOutput> GetOtherCodeData(int id);

        // Feedspindle 進給/主軸軸速度資訊

        /// <summary>取得進給/主軸軸速度資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<FeedSpindleOutput> GetFeedSpindleData(int id);

        // Time 時間資訊

        /// <summary>取得時間資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<TimeOutput> GetTimeData(int id);

        // Part 工件數資訊

        /// <summary>取得工件數資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<PartOutput> GetPartData(int id);

        // 設備使用率統計

        /// <summary>取得今日或本月設備各類使用率統計</summary>
        /// <param name="id">設備 Id</param>
        Task<UtilTodayOutput> GetUtilToday(int id);

        // 單一機台加工使用率統計

        /// <summary>取得今日或本月單一機台各類使用率統計</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">資料來源</param>
        Task<UtilSingleOutput> GetUtilSingle(int id, UtilSingleInput input);

        // Alarm 警報 - 目前警報

        /// <summary>取得目前警報資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<CurrentAlarmOutput> GetCurrentAlarmData(int id);

        // Alarm 警報

        /// <summary>取得歷史警報資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<HistoryAlarmOutput> GetHistoryAlarmData(int id);

        /// <summary>匯出歷史警報資訊</summary>
        /// <param name="id">設備 Id</param>
        BaseAPIOutput ExportHistoryAlarm(int id);

        // Message 訊息 - 目前訊息

        /// <summary>取得目前訊息資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<CurrentMessageOutput> GetCurrentMessageData(int id);

        // Message 訊息

        /// <summary>取得歷史訊息資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<HistoryMessageOutput> GetHistoryMessageData(int id);

        /// <summary>匯出歷史訊息資訊</summary>
        /// <param name="id">設備 Id</param>
        BaseAPIOutput ExportHistoryMessage(int id);

        // NC file 程式檔案 - Program List 程式列表

        /// <summary>取得 NC 檔案列表</summary>
        /// <param name="source">資料來源</param>
        /// <param name="id">設備 Id</param>
        /// <param name="input">程式編號</param>
        BaseAPIOutput GetNcListData(string source, int id, GetNcListInput input); 

        /// <summary>下載 NC 檔案內容</summary>
        /// <param name="source">資料來源</param>
        /// <param name="id">設備 Id</param>
        /// <param name="input">NC 檔案名稱</param>
        BaseAPIOutput DownloadNcFile(string source, int id, DownloadNcInput input);

        /// <summary>刪除 NC 檔案</summary>
        /// <param name="source">資料來源</param>
        /// <param name="id">設備 Id</param>
        /// <param name="input">NC 檔案名稱</param>
        BaseAPIOutput DeleteNcFile(string source, int id, DeleteNcInput input);

        /// <summary>上傳 NC 檔案</summary>
        /// <param name="dest">資料目的地</param>
        /// <param name="id">設備 Id</param>
        /// <param name="input">NC 檔案名稱、本機檔案路徑</param>
        BaseAPIOutput UploadNcFile(string dest, int id, UploadNcInput input);

        // NC file 程式檔案 - Program Content 程式內容

        /// <summary>取得 NC 檔案內容</summary>
        /// <param name="source">資料來源</param>
        /// <param name="id">設備 Id</param>
        /// <param name="input">程式編號</param>
        string GetNcContentData(string source, int id, GetNcContentInput input);

        /// <summary>更新 NC 檔案內容</summary>
        /// <param name="source">資料來源</param>
        /// <param name="id">設備 Id</param>
        /// <param name="input">程式編號、加工程式內容</param>
        BaseAPIOutput UpdateNcContentData(string source, int id, UpdateNcContentInput input);

        // 主軸設定與狀態

        /// <summary>取得主軸設定與狀態資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<SpindleDataOutput> GetSpindleData(int id);

        // 伺服馬達狀態

        /// <summary>取得伺服馬達狀態資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<ServoDataOutput> GetServoData(int id);

        // 刀具補正

        /// <summary>取得機台刀具補正資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<OffsetDataOutput> GetToolOffsetData(int id);

        /// <summary>設定機台刀具補正資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">刀補編號、N 補正值、Wear 補正值</param>
        SetOffsetOutput SetToolOffsetData(int id, SetOffsetInput input);

        /// <summary>匯出機台刀具補正資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<BaseAPIOutput> ExportToolOffset(int id);

        // 工件座標

        /// <summary>取得機台工件座標資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<WorkCoordDataOutput> GetWorkCoordData(int id);

        /// <summary>設定機台工件座標資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">座標資訊</param>
        SetWorkCoordSingleOutput SetWorkCoordData(int id, SetWorkCoordSingleInput input);

        /// <summary>匯出機台工件座標資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<BaseAPIOutput> ExportWorkCoord(int id);

        // 巨集

        /// <summary>取得機台巨集行號資訊</summary>
        /// <param name="id">設備 Id</param>
        MacroDataOutput GetMacroData(int id);

        /// <summary>設定機台巨集行號資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">巨集編號、巨集值</param>
        SetMacroOutput SetMacroData(int id, SetMacroInput input);

        /// <summary>匯出機台巨集行號資訊</summary>
        /// <param name="id">設備 Id</param>
        BaseAPIOutput ExportMacro(int id);

        // PLC

        /// <summary>取得 PLC 版本</summary>
        /// <param name="id">設備 Id</param>
        Task<PlcVerOutput> GetPLCVersion(int id);

        /// <summary>取得 PLC IP 位址</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="addr">IP 位址</param>
        Task<PlcAddrOutput> GetPLCAddress(int id, string addr);

        /// <summary>取得 PLC 狀態資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="addr">IP 位址</param>
        /// <param name="start">起始編號</param>
        /// <param name="end">結束編號</param>
        Task<PlcStatusOutput> GetPLCStatus(int id, string addr, int start, int end);

        /// <summary>設定 PLC 狀態資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">IP 位址、編號、資料</param>
        Task<SetPlcStatusOutput> SetPLCStatus(int id, SetPlcStatusInput input);

        // T.O.S 刀具管理

        /// <summary>取得 T.O.S 刀具管理資料</summary>
        /// <param name="id">設備 Id</param>
        Task<ToolDataOutput> GetToolData(int id);

        /// <summary>設定 T.O.S 刀具管理資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">編號、資料</param>
        SetToolDataOutput SetToolData(int id, SetToolDataInput input);

        /// <summary>匯出 T.O.S 刀具管理資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<BaseAPIOutput> ExportTool(int id);

        // T.O.S 刀庫管理

        /// <summary>取得 T.O.S 刀庫管理資料</summary>
        /// <param name="id">設備 Id</param>
        Task<PocketDataOutput> GetPocketData(int id);

        /// <summary>設定 T.O.S 刀庫管理資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">編號、資料</param>
        SetPocketDataOutput SetToolData(int id, SetPocketDataInput input);

        /// <summary>匯出 T.O.S 刀庫管理資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<BaseAPIOutput> ExportPocket(int id);

        // T.O.S 基準運轉值

        /// <summary>取得 T.O.S 基準運轉值資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="name">名稱</param>
        Task<PresetDataOutput> GetPresetData(int id, string name);

        /// <summary>設定 T.O.S 基準運轉值資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">名稱、資料</param>
        SetPresetDataOutput SetPresetData(int id, SetPresetDataInput input);

        /// <summary>匯出 T.O.S 基準運轉值資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="name">名稱</param>
        Task<BaseAPIOutput> ExportPreset(int id, string name);

        // S.O.S 刀具管理

        /// <summary>取得 S.O.S 刀具管理資料</summary>
        /// <param name="id">設備 Id</param>
        Task<ToolDataSiemensOutput> GetToolDataSiemens(int id);

        /// <summary>取得 S.O.S. 刀具管理各號刀具資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="no">查詢編號</param>
        Task<ToolEdgeParameterSiemensOutput> GetToolEdgeParameterSiemens(int id, string no);

        /// <summary>匯出 S.O.S 刀具管理各號刀具資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="tool">刀具號</param>
        /// <param name="edge">刀刃號</param>
        Task<BaseAPIOutput> ExportToolEdgeParameterSiemens(int id, string tool, string edge);

        // 機台資訊

        /// <summary>取得機台資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<MaintDataOutput> GetMaintData(int id);

        /// <summary>設定增加機台資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">機台資訊</param>
        AddMaintSingleOutput AddMaintData(int id, AddMaintSingleInput input);

        /// <summary>設定機台資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">機台資訊</param>
        SetMaintOutput SetMaintData(int id, SetMaintInput input);

        /// <summary>刪除機台資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">機台資訊</param>
        DelMaintSingleOutput DelMaintData(int id, DelMaintSingleInput input);

        // 刀具管理

        /// <summary>取得刀具管理資訊</summary>
        /// <param name="id">設備 Id</param>
        Task<ToolManageDataOutput> GetToolsData(int id);

        /// <summary>設定增加刀具管理資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">刀具資訊</param>
        AddToolSingleOutput AddToolData(int id, AddToolSingleInput input);

        /// <summary>設定刀具管理資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">刀具資訊</param>
        SetToolManageOutput SetToolData(int id, SetToolManageInput input);

        /// <summary>刪除刀具管理資訊</summary>
        /// <param name="id">設備 Id</param>
        /// <param name="input">刀具資訊</param>
        DelToolSingleOutput DelToolData(int id, DelToolSingleInput input);
    }
}
