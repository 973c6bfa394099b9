/*
 * Single PLC memory type code; marker is the only member, with value one.
 */
namespace AlroNix
{
    public enum DNC_PLC_TYPE
    {
        DNC_PLC_TYPE_MARKER = 1
    }
}
