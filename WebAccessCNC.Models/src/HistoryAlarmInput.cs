/*
 * Empty request type for reading alarm history; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得歷史機台報警資訊
    /// </summary>
    public class HistoryAlarmInput : BaseAPIInput
    {
        public HistoryAlarmInput()
        {
        }
    }
}
