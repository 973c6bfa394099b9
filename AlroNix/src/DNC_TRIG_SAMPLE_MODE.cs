/*
 * Trigger sampling sources; on-change is zero, so an unset value reads as on-change.
 */
namespace AlroNix
{
    public enum DNC_TRIG_SAMPLE_MODE
    {
        DNC_TRIG_SAMPLE_ON_CCU = 4,
        DNC_TRIG_SAMPLE_ON_CHANGE = 0,
        DNC_TRIG_SAMPLE_ON_IPO = 3,
        DNC_TRIG_SAMPLE_ON_PLC = 2,
        DNC_TRIG_SAMPLE_ON_TIMER = 1
    }
}
