/*
 * Trace source codes; unknown is zero, so default values read as unknown.
 */
namespace AlroNix
{
    public enum DNC_TRACE_SOURCE_TYPE
    {
        DNC_TRACE_SOURCE_TYPE_CCU = 2,
        DNC_TRACE_SOURCE_TYPE_IPO = 1,
        DNC_TRACE_SOURCE_TYPE_PLC = 3,
        DNC_TRACE_SOURCE_TYPE_UNKNOWN = 0
    }
}
