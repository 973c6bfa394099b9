/*
 * Enumerates machine kinds from None, value 0 and the default, up to ArticulatedRobot, value 5.
 */
namespace WebAccessCNC.Models
{
    public enum LNCDeviceType
    {
        None,
        Lathe,
        Milling,
        InjectionMolding,
        CartesianRobot,
        ArticulatedRobot
    }
}
