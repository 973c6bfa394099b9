/*
 * Numeric key action codes, with the combined down-and-up action as zero.
 */
namespace AlroNix
{
    public enum DNC_KEYACTION
    {
        DNC_KEYACTION_DOWN = 1,
        DNC_KEYACTION_DOWN_UP = 0,
        DNC_KEYACTION_UP = 2
    }
}
