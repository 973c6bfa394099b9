/*
 * Trigger modes: none is zero and always is seven, while the six change, edge and condition modes
 * fill one to six.
 */
namespace AlroNix
{
    public enum DNC_TRIG_MODE
    {
        DNC_TRIG_ALWAYS = 7,
        DNC_TRIG_MODE_NONE = 0,
        DNC_TRIG_ON_CHANGE = 1,
        DNC_TRIG_ON_CHANGE_DELTA = 2,
        DNC_TRIG_ON_CONDITION = 5,
        DNC_TRIG_ON_FALL = 4,
        DNC_TRIG_ON_RISE = 3,
        DNC_TRIG_ON_SUSTAINED_CONDITION = 6
    }
}
