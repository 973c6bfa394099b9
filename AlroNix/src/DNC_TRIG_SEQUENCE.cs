/*
 * Codes for combining triggers: none is zero, then and, or, and and-then.
 */
namespace AlroNix
{
    public enum DNC_TRIG_SEQUENCE
    {
        DNC_TRIG_SEQUENCE_AND = 1,
        DNC_TRIG_SEQUENCE_AND_THEN = 3,
        DNC_TRIG_SEQUENCE_NONE = 0,
        DNC_TRIG_SEQUENCE_OR = 2
    }
}
