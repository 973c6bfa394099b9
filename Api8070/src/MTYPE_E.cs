/*
 * Four type codes 0 to 3; each _W member directly follows its base member.
 */
namespace Api8070
{
    public enum MTYPE_E
    {
        TYPE_MILL = 0,
        TYPE_MILL_W = 1,
        TYPE_BORING = 2,
        TYPE_BORING_W = 3,
    }
}
