/*
 * Four modes numbered 0 to 3, with MZMD_NORMAL as the zero default.
 */
namespace Api8070
{
    public enum MzMode_t
    {
        MZMD_NORMAL = 0,
        MZMD_LOADING = 1,
        MZMD_UNLOADING = 2,
        MZMD_SETTING = 3,
    }
}
