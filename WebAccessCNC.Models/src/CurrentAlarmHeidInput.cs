/*
 * Empty request type for reading current alarms; it carries no fields.
 */
namespace WebAccessCNC
{
    public class CurrentAlarmHeidInput : BaseAPIInput
    {
        public CurrentAlarmHeidInput()
        {
        }
    }
}
