/*
 * Disk and Machine share Local's value 1 and HMI shares Memory's 2, so each compares equal to the
 * member it shares a value with.
 */
namespace WebAccessCNC.Models
{
    public enum ProgramSource
    {
        Local = 1,
        Memory,
        FTP,
        Disk = Local,
        Machine = Local,
        HMI = Memory
    }
}
