/*
 * PLC access sizes, each on its own bit: bit 0x100, byte 0x200, word 0x400.
 */
namespace AlroNix
{
    public enum DNC_PLC_SIZE
    {
        DNC_PLC_SIZE_BIT = 0x100,
        DNC_PLC_SIZE_BYTE = 0x200,
        DNC_PLC_SIZE_WORD = 0x400
    }
}
