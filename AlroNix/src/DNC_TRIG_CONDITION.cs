/*
 * Trigger comparisons: none is zero, six relational tests take one to six, and inside and outside
 * take seven and eight.
 */
namespace AlroNix
{
    public enum DNC_TRIG_CONDITION
    {
        DNC_TRIG_ON_COND_EQ = 1,
        DNC_TRIG_ON_COND_GEQ = 4,
        DNC_TRIG_ON_COND_GT = 6,
        DNC_TRIG_ON_COND_INSIDE = 7,
        DNC_TRIG_ON_COND_LEQ = 3,
        DNC_TRIG_ON_COND_LT = 5,
        DNC_TRIG_ON_COND_NEQ = 2,
        DNC_TRIG_ON_COND_NONE = 0,
        DNC_TRIG_ON_COND_OUTSIDE = 8
    }
}
