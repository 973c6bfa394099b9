/*
 * Bit flags meant to be ORed together; for example, NO_COMPENSATION | NO_TEST_OFFSETS gives 3.
 */
namespace Api8070
{
    public enum SIMULATION_OPTIONS_T
    {
        NO_OPTIONS = 0 << 0,
        NO_COMPENSATION = 1 << 0,
        NO_TEST_OFFSETS = 1 << 1,
        ASSUME_ZERO_OFFSETS = 1 << 18,
    }
}
