/*
 * Seven variable type codes numbered 0 to 6, with BYTETYPE as the zero default.
 */
namespace Api8070
{
    public enum VARIABLETYPE_T
    {
        BYTETYPE = 0,
        WORDTYPE = 1,
        DWORDTYPE = 2,
        FLOATTYPE = 3,
        DOUBLETYPE = 4,
        STRINGTYPE = 5,
        BINARYTYPE = 6,
    }
}
