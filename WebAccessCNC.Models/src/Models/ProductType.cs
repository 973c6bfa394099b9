/*
 * Numbers the two controller families from 1, so default(CncType), value 0, matches no named
 * member.
 */
namespace WebAccessCNC.Models
{
    public enum CncType
    {
        MelraTix = 1,
        LNCRecon = 2
    }
}
