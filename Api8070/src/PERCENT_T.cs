/*
 * PERCENT_INIT and PERCENT_END plus two error codes, numbered 1000 to 1003.
 */
namespace Api8070
{
    public enum PERCENT_T
    {
        PERCENT_INIT = 1000,
        PERCENT_END = 1001,
        PERCENT_ERROR_SOURCEFILE = 1002,
        PERCENT_ERROR_GENERATEDFILE = 1003,
    }
}
