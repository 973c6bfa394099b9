/*
 * Single PLC option code; no-sync is zero and so is the enum's default.
 */
namespace AlroNix
{
    public enum DNC_PLC_OPTION
    {
        DNC_PLC_OPTION_NOSYNC = 0
    }
}
