/*
 * Single PLC action code, the write action, with the value 0x2000.
 */
namespace AlroNix
{
    public enum DNC_PLC_ACTION
    {
        DNC_PLC_ACTION_WRITE = 0x2000
    }
}
