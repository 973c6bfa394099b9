/*
 * Three operating modes, automatic, manual and MDI, numbered 0 to 2.
 */
namespace Api8070
{
    public enum MMCMODE_T
    {
        MMCMODE_MODE_AUTO = 0,
        MMCMODE_MODE_MANUAL = 1,
        MMCMODE_MODE_MDI = 2,
    }
}
