/*
 * Lists B0, C0 and D0, which take the implicit values 0, 1 and 2.
 */
namespace WebAccessCNC.Models
{
    public enum BrotherPLC
    {
        B0,
        C0,
        D0
    }
}
