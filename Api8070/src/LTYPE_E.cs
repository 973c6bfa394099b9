/*
 * Eight type codes numbered consecutively from 0 to 7, so any raw integer in that range maps
 * straight to a member.
 */
namespace Api8070
{
    public enum LTYPE_E
    {
        TYPE_HXPZP = 0,
        TYPE_HXNZP = 1,
        TYPE_VZPXP = 2,
        TYPE_VZPXN = 3,
        TYPE_HXPZN = 4,
        TYPE_HXNZN = 5,
        TYPE_VZNXP = 6,
        TYPE_VZNXN = 7,
    }
}
