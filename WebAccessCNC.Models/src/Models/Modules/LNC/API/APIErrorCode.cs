/*
 * Holds the two result codes: 0 for success and 99 for error.
 */
namespace WebAccessCNC.Models.Modules.LNC.API
{
    public class APIErrorCode
    {
        public const int Success = 0;
        public const int Error = 99;
    }
}
