/*
 * Two trigger interface kinds with implicit values: condition is zero and sampling is one.
 */
namespace AlroNix
{
    public enum DNC_TRIG_INTERFACE
    {
        DNC_TRIG_INTERFACE_CONDITION,
        DNC_TRIG_INTERFACE_SAMPLING
    }
}
