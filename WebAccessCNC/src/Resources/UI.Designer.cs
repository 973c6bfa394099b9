namespace Resources {
    using System;
    
    
    /// <summary>
    ///   一個強類型的資源類別，用於查詢當地語系化的字串等等。
    /// </summary>
    // 這個類別是自動產生的，利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具。  
    // 若要加入或移除成員，請編輯 .ResX 檔，然後重新執行 ResGen
    // (利用 /str 選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Web.Application.StronglyTypedResourceProxyBuilder", "14.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class UI {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal UI() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取的 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Resources.UI", global::System.Reflection.Assembly.Load("App_GlobalResources"));
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，對所有資源查閱覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AbsPosition {
            get {
                return ResourceManager.GetString("AbsPosition", resourceCulture);
            }
        }
        
        internal static string ActFeedRate {
            get {
                return ResourceManager.GetString("ActFeedRate", resourceCulture);
            }
        }
        
        internal static string ActSpindleSpeed {
            get {
                return ResourceManager.GetString("ActSpindleSpeed", resourceCulture);
            }
        }
        
        internal static string ActualSpeed {
            get {
                return ResourceManager.GetString("ActualSpeed", resourceCulture);
            }
        }
        
        internal static string Add {
            get {
                return ResourceManager.GetString("Add", resourceCulture);
            }
        }
        
        internal static string Address {
            get {
                return ResourceManager.GetString("Address", resourceCulture);
            }
        }
        
        internal static string Alarm {
            get {
                return ResourceManager.GetString("Alarm", resourceCulture);
            }
        }
        
        internal static string AlarmClass {
            get {
                return ResourceManager.GetString("AlarmClass", resourceCulture);
            }
        }
        
        internal static string AlarmMessage {
            get {
                return ResourceManager.GetString("AlarmMessage", resourceCulture);
            }
        }
        
        internal static string AlarmTotalTime {
            get {
                return ResourceManager.GetString("AlarmTotalTime", resourceCulture);
            }
        }
        
        internal static string AreYouSureDelete {
            get {
                return ResourceManager.GetString("AreYouSureDelete", resourceCulture);
            }
        }
        
        internal static string AreYouSureUpdate {
            get {
                return ResourceManager.GetString("AreYouSureUpdate", resourceCulture);
            }
        }
        
        internal static string AreYouSureUpload {
            get {
                return ResourceManager.GetString("AreYouSureUpload", resourceCulture);
            }
        }
        
        internal static string AvailToday {
            get {
                return ResourceManager.GetString("AvailToday", resourceCulture);
            }
        }
        
        internal static string BootGridRecordFormat {
            get {
                return ResourceManager.GetString("BootGridRecordFormat", resourceCulture);
            }
        }
        
        internal static string Busy {
            get {
                return ResourceManager.GetString("Busy", resourceCulture);
            }
        }
        
        internal static string BusyTotalTime {
            get {
                return ResourceManager.GetString("BusyTotalTime", resourceCulture);
            }
        }
        
        internal static string Cancel {
            get {
                return ResourceManager.GetString("Cancel", resourceCulture);
            }
        }
        
        internal static string Close {
            get {
                return ResourceManager.GetString("Close", resourceCulture);
            }
        }
        
        internal static string CmdFeedRate {
            get {
                return ResourceManager.GetString("CmdFeedRate", resourceCulture);
            }
        }
        
        internal static string CmdSpindleSpeed {
            get {
                return ResourceManager.GetString("CmdSpindleSpeed", resourceCulture);
            }
        }
        
        internal static string Connect {
            get {
                return ResourceManager.GetString("Connect", resourceCulture);
            }
        }
        
        internal static string ConnKey {
            get {
                return ResourceManager.GetString("ConnKey", resourceCulture);
            }
        }
        
        internal static string Contact {
            get {
                return ResourceManager.GetString("Contact", resourceCulture);
            }
        }
        
        internal static string Controller {
            get {
                return ResourceManager.GetString("Controller", resourceCulture);
            }
        }
        
        internal static string CurrentProgram {
            get {
                return ResourceManager.GetString("CurrentProgram", resourceCulture);
            }
        }
        
        internal static string CurrentSeqAndPtr {
            get {
                return ResourceManager.GetString("CurrentSeqAndPtr", resourceCulture);
            }
        }
        
        internal static string CuttingTime {
            get {
                return ResourceManager.GetString("CuttingTime", resourceCulture);
            }
        }
        
        internal static string CycleTime {
            get {
                return ResourceManager.GetString("CycleTime", resourceCulture);
            }
        }
        
        internal static string Data {
            get {
                return ResourceManager.GetString("Data", resourceCulture);
            }
        }
        
        internal static string DataServer {
            get {
                return ResourceManager.GetString("DataServer", resourceCulture);
            }
        }
        
        internal static string DateTime {
            get {
                return ResourceManager.GetString("DateTime", resourceCulture);
            }
        }
        
        internal static string Delete {
            get {
                return ResourceManager.GetString("Delete", resourceCulture);
            }
        }
        
        internal static string DeleteSuccess {
            get {
                return ResourceManager.GetString("DeleteSuccess", resourceCulture);
            }
        }
        
        internal static string Device {
            get {
                return ResourceManager.GetString("Device", resourceCulture);
            }
        }
        
        internal static string DeviceConnSetting {
            get {
                return ResourceManager.GetString("DeviceConnSetting", resourceCulture);
            }
        }
        
        internal static string DeviceIP {
            get {
                return ResourceManager.GetString("DeviceIP", resourceCulture);
            }
        }
        
        internal static string DeviceList {
            get {
                return ResourceManager.GetString("DeviceList", resourceCulture);
            }
        }
        
        internal static string DeviceName {
            get {
                return ResourceManager.GetString("DeviceName", resourceCulture);
            }
        }
        
        internal static string DevicePort {
            get {
                return ResourceManager.GetString("DevicePort", resourceCulture);
            }
        }
        
        internal static string DeviceSelection {
            get {
                return ResourceManager.GetString("DeviceSelection", resourceCulture);
            }
        }
        
        internal static string DeviceSetting {
            get {
                return ResourceManager.GetString("DeviceSetting", resourceCulture);
            }
        }
        
        internal static string DeviceType {
            get {
                return ResourceManager.GetString("DeviceType", resourceCulture);
            }
        }
        
        internal static string DeviceTypeLNC {
            get {
                return ResourceManager.GetString("DeviceTypeLNC", resourceCulture);
            }
        }
        
        internal static string DeviceTypeLNCArticulatedRobot {
            get {
                return ResourceManager.GetString("DeviceTypeLNCArticulatedRobot", resourceCulture);
            }
        }
        
        internal static string DeviceTypeLNCCartesianRobot {
            get {
                return ResourceManager.GetString("DeviceTypeLNCCartesianRobot", resourceCulture);
            }
        }
        
        internal static string DeviceTypeLNCInjectionMolding {
            get {
                return ResourceManager.GetString("DeviceTypeLNCInjectionMolding", resourceCulture);
            }
        }
        
        internal static string DeviceTypeLNCLathe {
            get {
                return ResourceManager.GetString("DeviceTypeLNCLathe", resourceCulture);
            }
        }
        
        internal static string DeviceTypeLNCMilling {
            get {
                return ResourceManager.GetString("DeviceTypeLNCMilling", resourceCulture);
            }
        }
        
        internal static string Diameter {
            get {
                return ResourceManager.GetString("Diameter", resourceCulture);
            }
        }
        
        internal static string DistPosition {
            get {
                return ResourceManager.GetString("DistPosition", resourceCulture);
            }
        }
        
        internal static string DownloadSuccess {
            get {
                return ResourceManager.GetString("DownloadSuccess", resourceCulture);
            }
        }
        
        internal static string DownloadToLocal {
            get {
                return ResourceManager.GetString("DownloadToLocal", resourceCulture);
            }
        }
        
        internal static string DriverConnectionSetting {
            get {
                return ResourceManager.GetString("DriverConnectionSetting", resourceCulture);
            }
        }
        
        internal static string DSPassword {
            get {
                return ResourceManager.GetString("DSPassword", resourceCulture);
            }
        }
        
        internal static string DSUserName {
            get {
                return ResourceManager.GetString("DSUserName", resourceCulture);
            }
        }
        
        internal static string EdgeNo {
            get {
                return ResourceManager.GetString("EdgeNo", resourceCulture);
            }
        }
        
        internal static string Edit {
            get {
                return ResourceManager.GetString("Edit", resourceCulture);
            }
        }
        
        internal static string EMG {
            get {
                return ResourceManager.GetString("EMG", resourceCulture);
            }
        }
        
        internal static string EndDateTime {
            get {
                return ResourceManager.GetString("EndDateTime", resourceCulture);
            }
        }
        
        internal static string EnterNcName {
            get {
                return ResourceManager.GetString("EnterNcName", resourceCulture);
            }
        }
        
        internal static string ExistedDevice {
            get {
                return ResourceManager.GetString("ExistedDevice", resourceCulture);
            }
        }
        
        internal static string ExportCSV {
            get {
                return ResourceManager.GetString("ExportCSV", resourceCulture);
            }
        }
        
        internal static string ExportSuccess {
            get {
                return ResourceManager.GetString("ExportSuccess", resourceCulture);
            }
        }
        
        internal static string FeedRate {
            get {
                return ResourceManager.GetString("FeedRate", resourceCulture);
            }
        }
        
        internal static string FileName {
            get {
                return ResourceManager.GetString("FileName", resourceCulture);
            }
        }
        
        internal static string FileSize {
            get {
                return ResourceManager.GetString("FileSize", resourceCulture);
            }
        }
        
        internal static string HourTotalTime {
            get {
                return ResourceManager.GetString("HourTotalTime", resourceCulture);
            }
        }
        
        internal static string Idle {
            get {
                return ResourceManager.GetString("Idle", resourceCulture);
            }
        }
        
        internal static string IdleTotalTime {
            get {
                return ResourceManager.GetString("IdleTotalTime", resourceCulture);
            }
        }
        
        internal static string Insert {
            get {
                return ResourceManager.GetString("Insert", resourceCulture);
            }
        }
        
        internal static string InsertSuccess {
            get {
                return ResourceManager.GetString("InsertSuccess", resourceCulture);
            }
        }
        
        internal static string ItemName {
            get {
                return ResourceManager.GetString("ItemName", resourceCulture);
            }
        }
        
        internal static string LastWriteTime {
            get {
                return ResourceManager.GetString("LastWriteTime", resourceCulture);
            }
        }
        
        internal static string LifeTime {
            get {
                return ResourceManager.GetString("LifeTime", resourceCulture);
            }
        }
        
        internal static string Load {
            get {
                return ResourceManager.GetString("Load", resourceCulture);
            }
        }
        
        internal static string Local {
            get {
                return ResourceManager.GetString("Local", resourceCulture);
            }
        }
        
        internal static string MachineRunningTime {
            get {
                return ResourceManager.GetString("MachineRunningTime", resourceCulture);
            }
        }
        
        internal static string MachineUpTime {
            get {
                return ResourceManager.GetString("MachineUpTime", resourceCulture);
            }
        }
        
        internal static string MachPosition {
            get {
                return ResourceManager.GetString("MachPosition", resourceCulture);
            }
        }
        
        internal static string Macro {
            get {
                return ResourceManager.GetString("Macro", resourceCulture);
            }
        }
        
        internal static string MainProgram {
            get {
                return ResourceManager.GetString("MainProgram", resourceCulture);
            }
        }
        
        internal static string Manufacturer {
            get {
                return ResourceManager.GetString("Manufacturer", resourceCulture);
            }
        }
        
        internal static string MaxLoad {
            get {
                return ResourceManager.GetString("MaxLoad", resourceCulture);
            }
        }
        
        internal static string MaxSpindleLoad {
            get {
                return ResourceManager.GetString("MaxSpindleLoad", resourceCulture);
            }
        }
        
        internal static string Memory {
            get {
                return ResourceManager.GetString("Memory", resourceCulture);
            }
        }
        
        internal static string Minute {
            get {
                return ResourceManager.GetString("Minute", resourceCulture);
            }
        }
        
        internal static string Mode {
            get {
                return ResourceManager.GetString("Mode", resourceCulture);
            }
        }
        
        internal static string NcContent {
            get {
                return ResourceManager.GetString("NcContent", resourceCulture);
            }
        }
        
        internal static string NcUpTime {
            get {
                return ResourceManager.GetString("NcUpTime", resourceCulture);
            }
        }
        
        internal static string NewDevice {
            get {
                return ResourceManager.GetString("NewDevice", resourceCulture);
            }
        }
        
        internal static string NextStep {
            get {
                return ResourceManager.GetString("NextStep", resourceCulture);
            }
        }
        
        internal static string NodeName {
            get {
                return ResourceManager.GetString("NodeName", resourceCulture);
            }
        }
        
        internal static string Number {
            get {
                return ResourceManager.GetString("Number", resourceCulture);
            }
        }
        
        internal static string Off {
            get {
                return ResourceManager.GetString("Off", resourceCulture);
            }
        }
        
        internal static string OffTotalTime {
            get {
                return ResourceManager.GetString("OffTotalTime", resourceCulture);
            }
        }
        
        internal static string OK {
            get {
                return ResourceManager.GetString("OK", resourceCulture);
            }
        }
        
        internal static string OperationMessage {
            get {
                return ResourceManager.GetString("OperationMessage", resourceCulture);
            }
        }
        
        internal static string OperationTime {
            get {
                return ResourceManager.GetString("OperationTime", resourceCulture);
            }
        }
        
        internal static string PageTitleAlarm {
            get {
                return ResourceManager.GetString("PageTitleAlarm", resourceCulture);
            }
        }
        
        internal static string PageTitleAvail {
            get {
                return ResourceManager.GetString("PageTitleAvail", resourceCulture);
            }
        }
        
        internal static string PageTitleExplorer {
            get {
                return ResourceManager.GetString("PageTitleExplorer", resourceCulture);
            }
        }
        
        internal static string PageTitleInfo {
            get {
                return ResourceManager.GetString("PageTitleInfo", resourceCulture);
            }
        }
        
        internal static string PageTitleMaintain {
            get {
                return ResourceManager.GetString("PageTitleMaintain", resourceCulture);
            }
        }
        
        internal static string PageTitleOverview {
            get {
                return ResourceManager.GetString("PageTitleOverview", resourceCulture);
            }
        }
        
        internal static string PageTitleParameters {
            get {
                return ResourceManager.GetString("PageTitleParameters", resourceCulture);
            }
        }
        
        internal static string PageTitlePLCParameter {
            get {
                return ResourceManager.GetString("PageTitlePLCParameter", resourceCulture);
            }
        }
        
        internal static string PageTitleProgram {
            get {
                return ResourceManager.GetString("PageTitleProgram", resourceCulture);
            }
        }
        
        internal static string PageTitleServo {
            get {
                return ResourceManager.GetString("PageTitleServo", resourceCulture);
            }
        }
        
        internal static string PageTitleToolManage {
            get {
                return ResourceManager.GetString("PageTitleToolManage", resourceCulture);
            }
        }
        
        internal static string PartCount {
            get {
                return ResourceManager.GetString("PartCount", resourceCulture);
            }
        }
        
        internal static string PlcNode {
            get {
                return ResourceManager.GetString("PlcNode", resourceCulture);
            }
        }
        
        internal static string PleaseWait {
            get {
                return ResourceManager.GetString("PleaseWait", resourceCulture);
            }
        }
        
        internal static string PlugInPort {
            get {
                return ResourceManager.GetString("PlugInPort", resourceCulture);
            }
        }
        
        internal static string Pocket {
            get {
                return ResourceManager.GetString("Pocket", resourceCulture);
            }
        }
        
        internal static string PowerOnTime {
            get {
                return ResourceManager.GetString("PowerOnTime", resourceCulture);
            }
        }
        
        internal static string Preset {
            get {
                return ResourceManager.GetString("Preset", resourceCulture);
            }
        }
        
        internal static string PreviousStep {
            get {
                return ResourceManager.GetString("PreviousStep", resourceCulture);
            }
        }
        
        internal static string ProgramName {
            get {
                return ResourceManager.GetString("ProgramName", resourceCulture);
            }
        }
        
        internal static string ProjectName {
            get {
                return ResourceManager.GetString("ProjectName", resourceCulture);
            }
        }
        
        internal static string ProjectSelection {
            get {
                return ResourceManager.GetString("ProjectSelection", resourceCulture);
            }
        }
        
        internal static string Query {
            get {
                return ResourceManager.GetString("Query", resourceCulture);
            }
        }
        
        internal static string QueryInterval {
            get {
                return ResourceManager.GetString("QueryInterval", resourceCulture);
            }
        }
        
        internal static string QueryParameter {
            get {
                return ResourceManager.GetString("QueryParameter", resourceCulture);
            }
        }
        
        internal static string ReadFail {
            get {
                return ResourceManager.GetString("ReadFail", resourceCulture);
            }
        }
        
        internal static string RelPosition {
            get {
                return ResourceManager.GetString("RelPosition", resourceCulture);
            }
        }
        
        internal static string Remark {
            get {
                return ResourceManager.GetString("Remark", resourceCulture);
            }
        }
        
        internal static string RequirePartCount {
            get {
                return ResourceManager.GetString("RequirePartCount", resourceCulture);
            }
        }
        
        internal static string RuntimeDeviceSelection {
            get {
                return ResourceManager.GetString("RuntimeDeviceSelection", resourceCulture);
            }
        }
        
        internal static string Save {
            get {
                return ResourceManager.GetString("Save", resourceCulture);
            }
        }
        
        internal static string Search {
            get {
                return ResourceManager.GetString("Search", resourceCulture);
            }
        }
        
        internal static string SearchList {
            get {
                return ResourceManager.GetString("SearchList", resourceCulture);
            }
        }
        
        internal static string SeqNo {
            get {
                return ResourceManager.GetString("SeqNo", resourceCulture);
            }
        }
        
        internal static string ServerName {
            get {
                return ResourceManager.GetString("ServerName", resourceCulture);
            }
        }
        
        internal static string Setting {
            get {
                return ResourceManager.GetString("Setting", resourceCulture);
            }
        }
        
        internal static string Specification {
            get {
                return ResourceManager.GetString("Specification", resourceCulture);
            }
        }
        
        internal static string Spindle {
            get {
                return ResourceManager.GetString("Spindle", resourceCulture);
            }
        }
        
        internal static string Spindle1Temp {
            get {
                return ResourceManager.GetString("Spindle1Temp", resourceCulture);
            }
        }
        
        internal static string Spindle2Temp {
            get {
                return ResourceManager.GetString("Spindle2Temp", resourceCulture);
            }
        }
        
        internal static string SpindleLoad {
            get {
                return ResourceManager.GetString("SpindleLoad", resourceCulture);
            }
        }
        
        internal static string SpindleRunningTime {
            get {
                return ResourceManager.GetString("SpindleRunningTime", resourceCulture);
            }
        }
        
        internal static string SpindleSpeed {
            get {
                return ResourceManager.GetString("SpindleSpeed", resourceCulture);
            }
        }
        
        internal static string Start {
            get {
                return ResourceManager.GetString("Start", resourceCulture);
            }
        }
        
        internal static string StartDateTime {
            get {
                return ResourceManager.GetString("StartDateTime", resourceCulture);
            }
        }
        
        internal static string StartSearching {
            get {
                return ResourceManager.GetString("StartSearching", resourceCulture);
            }
        }
        
        internal static string Status {
            get {
                return ResourceManager.GetString("Status", resourceCulture);
            }
        }
        
        internal static string Submit {
            get {
                return ResourceManager.GetString("Submit", resourceCulture);
            }
        }
        
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        internal static string Supplier {
            get {
                return ResourceManager.GetString("Supplier", resourceCulture);
            }
        }
        
        internal static string SystemMessage {
            get {
                return ResourceManager.GetString("SystemMessage", resourceCulture);
            }
        }
        
        internal static string Telephone {
            get {
                return ResourceManager.GetString("Telephone", resourceCulture);
            }
        }
        
        internal static string Temperature {
            get {
                return ResourceManager.GetString("Temperature", resourceCulture);
            }
        }
        
        internal static string Tool {
            get {
                return ResourceManager.GetString("Tool", resourceCulture);
            }
        }
        
        internal static string ToolLength {
            get {
                return ResourceManager.GetString("ToolLength", resourceCulture);
            }
        }
        
        internal static string ToolLifePartCount {
            get {
                return ResourceManager.GetString("ToolLifePartCount", resourceCulture);
            }
        }
        
        internal static string ToolMaterial {
            get {
                return ResourceManager.GetString("ToolMaterial", resourceCulture);
            }
        }
        
        internal static string ToolName {
            get {
                return ResourceManager.GetString("ToolName", resourceCulture);
            }
        }
        
        internal static string ToolNo {
            get {
                return ResourceManager.GetString("ToolNo", resourceCulture);
            }
        }
        
        internal static string ToolOffset {
            get {
                return ResourceManager.GetString("ToolOffset", resourceCulture);
            }
        }
        
        internal static string ToolPartCount {
            get {
                return ResourceManager.GetString("ToolPartCount", resourceCulture);
            }
        }
        
        internal static string ToolType {
            get {
                return ResourceManager.GetString("ToolType", resourceCulture);
            }
        }
        
        internal static string TotalPartCount {
            get {
                return ResourceManager.GetString("TotalPartCount", resourceCulture);
            }
        }
        
        internal static string Type {
            get {
                return ResourceManager.GetString("Type", resourceCulture);
            }
        }
        
        internal static string UpdateParametersActionLog {
            get {
                return ResourceManager.GetString("UpdateParametersActionLog", resourceCulture);
            }
        }
        
        internal static string UpdateSuccess {
            get {
                return ResourceManager.GetString("UpdateSuccess", resourceCulture);
            }
        }
        
        internal static string UploadProgramActionLog {
            get {
                return ResourceManager.GetString("UploadProgramActionLog", resourceCulture);
            }
        }
        
        internal static string UploadSuccess {
            get {
                return ResourceManager.GetString("UploadSuccess", resourceCulture);
            }
        }
        
        internal static string UploadToFtp {
            get {
                return ResourceManager.GetString("UploadToFtp", resourceCulture);
            }
        }
        
        internal static string UploadToMemory {
            get {
                return ResourceManager.GetString("UploadToMemory", resourceCulture);
            }
        }
        
        internal static string UseTime {
            get {
                return ResourceManager.GetString("UseTime", resourceCulture);
            }
        }
        
        internal static string View {
            get {
                return ResourceManager.GetString("View", resourceCulture);
            }
        }
        
        internal static string WebAccessCNCSearchList {
            get {
                return ResourceManager.GetString("WebAccessCNCSearchList", resourceCulture);
            }
        }
        
        internal static string WebAccessCNCSetting {
            get {
                return ResourceManager.GetString("WebAccessCNCSetting", resourceCulture);
            }
        }
        
        internal static string WebAccessSetting {
            get {
                return ResourceManager.GetString("WebAccessSetting", resourceCulture);
            }
        }
        
        internal static string WorkCoordinates {
            get {
                return ResourceManager.GetString("WorkCoordinates", resourceCulture);
            }
        }
        
        internal static string WorkMaterial {
            get {
                return ResourceManager.GetString("WorkMaterial", resourceCulture);
            }
        }
        
        internal static string WriteKey {
            get {
                return ResourceManager.GetString("WriteKey", resourceCulture);
            }
        }
    }
}
