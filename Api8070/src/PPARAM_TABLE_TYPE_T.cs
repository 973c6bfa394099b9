/*
 * Only LOCAL has an explicit value, so COMMON and GLOBAL take 1 and 2.
 */
namespace Api8070
{
    public enum PPARAM_TABLE_TYPE_T
    {
        LOCAL = 0,
        COMMON,
        GLOBAL,
    }
}
