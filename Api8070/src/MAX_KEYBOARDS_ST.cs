/*
 * Holds a single constant, N_MAX_KEYBOARDS, equal to 8, as an enum member.
 */
namespace Api8070
{
    public enum MAX_KEYBOARDS_ST
    {
        N_MAX_KEYBOARDS = 8,
    }
}
