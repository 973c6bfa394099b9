/*
 * Activity states numbered 0 to 3, with NO_ACTIVITY as the zero default.
 */
namespace Api8070
{
    public enum MzActivity_t
    {
        NO_ACTIVITY = 0,
        ACTIVITY_T = 1,
        ACTIVITY_M6 = 2,
        ACTIVITY_TMINEM = 3,
    }
}
