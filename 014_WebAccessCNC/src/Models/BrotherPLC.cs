namespace WebAccessCNC.Models
{
    public enum BrotherPLC
    {
        B00,
        C00,
        D00
    }
}
