/*
 * Empty request type for reading current alarms; it carries no fields.
 */
namespace WebAccessCNC
{
    /// <summary>
    /// 取得現在機台報警資訊
    /// </summary>
    public class CurrentAlarmInput : BaseAPIInput
    {
        public CurrentAlarmInput()
        {
        }
    }
}
