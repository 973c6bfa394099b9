/*
 * Empty request type for reading alarm history; it carries no fields.
 */
namespace WebAccessCNC
{
    public class HistoryAlarmHeidInput : BaseAPIInput
    {
        public HistoryAlarmHeidInput()
        {
        }
    }
}
