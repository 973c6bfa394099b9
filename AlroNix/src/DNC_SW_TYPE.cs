/*
 * Software component type codes that cover every value from 0 to 20 exactly once; members are
 * listed alphabetically, so the hex values 0x10 to 0x13 sit among the decimal ones.
 */
namespace AlroNix
{
    public enum DNC_SW_TYPE
    {
        DNC_SW_TYPE_CC = 1,
        DNC_SW_TYPE_FCL = 20,
        DNC_SW_TYPE_MC = 0,
        DNC_SW_TYPE_MP_ADMS = 4,
        DNC_SW_TYPE_MP_UIMS = 3,
        DNC_SW_TYPE_NCKERN = 0x13,
        DNC_SW_TYPE_PLC = 2,
        DNC_SW_TYPE_TNC_DSP1 = 7,
        DNC_SW_TYPE_TNC_DSP2 = 8,
        DNC_SW_TYPE_TNC_DSP3 = 9,
        DNC_SW_TYPE_TNC_DSPSG1 = 10,
        DNC_SW_TYPE_TNC_DSPSG2 = 11,
        DNC_SW_TYPE_TNC_DSPSG3 = 12,
        DNC_SW_TYPE_TNC_ICTL1 = 13,
        DNC_SW_TYPE_TNC_ICTL2 = 14,
        DNC_SW_TYPE_TNC_ICTL3 = 15,
        DNC_SW_TYPE_TNC_MODEL = 5,
        DNC_SW_TYPE_TNC_OPT = 0x10,
        DNC_SW_TYPE_TNC_OTHER = 0x11,
        DNC_SW_TYPE_TNC_SG = 6,
        /// <summary>
        /// Unknown is 18 rather than zero, so an unset value reads as the MC type.
        /// </summary>
        DNC_SW_TYPE_UNKNOWN = 0x12
    }
}
