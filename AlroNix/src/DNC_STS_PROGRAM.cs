/*
 * Program status codes, returned by GetProgramStatus on the automatic interfaces; idle is zero and
 * not-selected is six.
 */
namespace AlroNix
{
    public enum DNC_STS_PROGRAM
    {
        DNC_PRG_STS_ERROR = 5,
        DNC_PRG_STS_FINISHED = 4,
        DNC_PRG_STS_IDLE = 0,
        DNC_PRG_STS_INTERRUPTED = 3,
        DNC_PRG_STS_NOT_SELECTED = 6,
        DNC_PRG_STS_RUNNING = 1,
        DNC_PRG_STS_STOPPED = 2
    }
}
