/*
 * Two-value mode code: local is zero and remote is one.
 */
namespace AlroNix
{
    public enum DNC_MODE
    {
        DNC_MODE_LOCAL = 0,
        DNC_MODE_REMOTE = 1
    }
}
