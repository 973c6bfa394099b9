/*
 * Each nonzero status is a single bit (1, 2, 4, 8), so values can be tested with AND; IS_NOT_READY
 * is 0.
 */
namespace Api8070
{
    public enum STATUS_T
    {
        IS_NOT_READY = 0,
        IS_READY = 0x1,
        IS_EXECUTING = 0x2,
        IS_INTERRUPTED = 0x4,
        IS_INTERRUPTED_BY_ERROR = 0x8,
    }
}
