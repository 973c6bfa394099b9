/*
 * Declares the settable integer Id and the Name that device classes such as MelraTixDevice expose.
 */
namespace WebAccessCNC.Models.Interface
{
    public interface IDevice
    {
        int Id { get; set; }
        string Name { get; set; }
    }
}
