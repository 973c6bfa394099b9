/*
 * Empty request type for reading feed and spindle values; it carries no fields.
 */
namespace WebAccessCNC
{
    public class FeedSpindleInput : BaseAPIInput
    {
        public FeedSpindleInput()
        {
        }
    }
}
