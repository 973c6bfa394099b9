/*
 * Manual movement modes numbered 0 to 4, with NOMOVE as the zero default.
 */
namespace Api8070
{
    public enum MANUAL_MODE_T
    {
        NOMOVE = 0,
        HANDWHEEL = 1,
        JOGCONT = 2,
        JOGINC = 3,
        PREHANDWHEEL = 4,
    }
}
