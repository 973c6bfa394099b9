/*
 * Data type codes are even numbers shifted left by 3, so API_F_UCHAR is 2 << 3 = 16 and
 * API_F_STRING is 16 << 3 = 128.
 */
namespace Api8070
{
    public enum PARAMDATATYPE_T
    {
        API_F_UCHAR = 2 << 3,
        API_F_CHAR = 4 << 3,
        API_F_USHORT = 6 << 3,
        API_F_SHORT = 8 << 3,
        API_F_ULONG = 10 << 3,
        API_F_LONG = 12 << 3,
        API_F_DOUBLE = 14 << 3,
        API_F_STRING = 16 << 3,
    }
}
