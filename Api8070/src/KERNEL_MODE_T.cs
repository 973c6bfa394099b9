/*
 * Two kernel mode values, where manual_mode (1) is the only nonzero member.
 */
namespace Api8070
{
    public enum KERNEL_MODE_T
    {
        NOT_MANUAL_MODE = 0,
        manual_mode = 1,
    }
}
