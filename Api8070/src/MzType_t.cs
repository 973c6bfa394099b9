/*
 * Six types numbered 0 to 5, where MZ_NONE (0) is the default.
 */
namespace Api8070
{
    public enum MzType_t
    {
        MZ_NONE = 0,
        MZ_ASYNC = 1,
        MZ_SYNC = 2,
        MZ_TURRET = 3,
        MZ_SYNCB = 4,
        MZ_SYNC1B = 5,
    }
}
