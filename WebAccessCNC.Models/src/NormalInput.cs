/*
 * Empty request type for basic information; it carries no fields.
 */
namespace WebAccessCNC
{
    public class NormalInput : BaseAPIInput
    {
        public NormalInput()
        {

        }
    }
}
