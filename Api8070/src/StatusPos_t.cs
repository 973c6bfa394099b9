/*
 * Position states start at 1, so the zero default matches no named member.
 */
namespace Api8070
{
    public enum StatusPos_t
    {
        PS_FREE = 1,
        PS_DISABLED = 2,
        PS_LOADED = 3,
        PS_LOADED_RI = 4,
        PS_LOADED_LE = 5,
        PS_LOADED_RI_LE = 6,
    }
}
