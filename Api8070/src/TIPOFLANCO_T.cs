/*
 * Two members valued 1 and 2; the zero default matches neither.
 */
namespace Api8070
{
    public enum TIPOFLANCO_T
    {
        FLANCO_SUBIDA_EXP = 1,
        FLANCO_BAJADA_EXP = 2,
    }
}
