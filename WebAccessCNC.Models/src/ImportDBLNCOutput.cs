/*
 * Reply for this import; it adds nothing to BaseAPIOutput.
 */
namespace WebAccessCNC
{
    public class ImportDBLNCOutput : BaseAPIOutput
    {

    }
}
