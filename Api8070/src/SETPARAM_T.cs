/*
 * Setting results NOT_OK (-1), OK (0) and RELOADTABLE (1); OK is the zero default.
 */
namespace Api8070
{
    public enum SETPARAM_T
    {
        NOT_OK = -1,
        OK = 0,
        RELOADTABLE = 1,
    }
}
