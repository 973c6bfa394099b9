/*
 * Empty request type for reading part counts; it carries no fields.
 */
namespace WebAccessCNC
{
    public class PartInput : BaseAPIInput
    {
        public PartInput()
        {
        }
    }
}
