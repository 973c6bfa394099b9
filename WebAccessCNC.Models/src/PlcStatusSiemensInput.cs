namespace WebAccessCNC
{
    /// <summary>
    /// API
    /// 需求：讀取西門子PLC狀態
    /// 說明：因PLC目前掛在控制器內，沒有IP位置，
    ///       故一個專案只能記錄一台PLC狀態，無法與專案內有多個控制器一一對應記錄。
    ///       故以專案為單位實行。
    /// </summary>
    public class PlcStatusSiemensInput : BaseAPIInput
    {
        public PlcStatusSiemensInput()
        {
        }
    }
}
