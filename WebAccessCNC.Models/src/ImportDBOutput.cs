/*
 * Import reply that adds one string, accesscode, which starts null.
 */
namespace WebAccessCNC
{
    public class ImportDBOutput : BaseAPIOutput
    {
        public string accesscode { get; set; }
    }
}
