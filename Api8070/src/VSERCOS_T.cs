/*
 * Several names share values: STRING and FALSE are 0, and BYTE and TRUE are 1.
 */
namespace Api8070
{
    public enum VSERCOS_T
    {
        VSERCOS_INVALID = 0xffff,
        VSERCOS_STRING = 0,
        VSERCOS_BYTE = 1,
        VSERCOS_WORD = 2,
        VSERCOS_LONG = 4,
        VSERCOS_FALSE = 0,
        VSERCOS_TRUE = 1,
    }
}
