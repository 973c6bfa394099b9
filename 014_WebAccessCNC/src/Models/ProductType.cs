namespace WebAccessCNC.Models
{
    public enum ProductType
    {
        MelraTix = 1,
        LNCRecon = 2
    }
}
