/*
 * Bit masks to AND with a data type code; the 0xf00 subtype mask lies inside the wider 0xff00
 * mask.
 */
namespace Api8070
{
    public enum MASK_DATA_TYPE_T
    {
        API_MASK_MPDATATYPE = 0xf0,
        API_MASK_MPDATASUBTYPE = 0xf00,
        API_MASK_MPDATASUBTYPEEX = 0xff00,
    }
}
