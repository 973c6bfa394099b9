/*
 * Length limits; API_VAR_NAME_MAXTOT is derived from API_VAR_NAME_MAX, giving 24 + 2 = 26.
 */
namespace Api8070
{
    public enum VAR_MAX_T
    {
        API_VAR_NAME_MAX = 24,
        API_VAR_NAME_MAXTOT = API_VAR_NAME_MAX + 2,
        API_VAR_SENTENCE_MAX = 100,
        API_VAR_PREFIX_MAX = 6,
    }
}
