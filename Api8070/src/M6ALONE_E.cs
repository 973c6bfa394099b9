/*
 * Three M6ALONE levels: nothing (0), warning (1) and error (2).
 */
namespace Api8070
{
    public enum M6ALONE_E
    {
        M6ALONE_NOTHING = 0,
        M6ALONE_WARNING = 1,
        M6ALONE_ERROR = 2,
    }
}
