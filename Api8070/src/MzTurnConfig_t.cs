/*
 * Eight configurations 0 to 7: values 0 to 3 carry the TH_ prefix, and 4 to 7 carry TV_.
 */
namespace Api8070
{
    public enum MzTurnConfig_t
    {
        TH_ZpXp = 0,
        TH_ZpXm = 1,
        TH_ZmXp = 2,
        TH_ZmXm = 3,
        TV_XmZp = 4,
        TV_XpZp = 5,
        TV_XmZm = 6,
        TV_XpZm = 7,
    }
}
