/*
 * Six parameter kinds numbered 0 to 5, with LIST as the zero default.
 */
namespace Api8070
{
    public enum PARAMTYPE_T
    {
        LIST = 0,
        TABLE = 1,
        SIMPLE = 2,
        ENUMERATION = 3,
        YESNO = 4,
        PARAMTYPE_TEXT = 5,
    }
}
