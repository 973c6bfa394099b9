/*
 * Execution substates of a channel, numbered from zero in declaration order.
 */
namespace Api8070
{
    public enum SUBSTATUS_T
    {
        /// <summary>
        /// Only IN_RESET has an explicit value and the rest count up by one, so IN_PROGRAM is 3 and
        /// IN_RESET_ESCAPE_ERROR is 17; inserting a member renumbers every later one.
        /// </summary>
        IN_RESET = 0,
        IN_MANUAL,
        IN_MDI,
        IN_PROGRAM,
        STOPPED_M0,
        STOPPED_FHOLD,
        STOPPED_BLO_A_BLO,
        IN_MDI_INTERNAL,
        IN_EXECUTION_INTERNAL,
        IN_SYNCHK,
        IN_EXEC_DRY,
        IN_END_EXEC_DRY,
        IN_T_EXEC,
        IN_SOLLKON,
        IN_INSPECTION,
        IN_INSPECTION_AFTER_REPOS,
        IN_INSPECTION_AFTER_ERROR,
        IN_RESET_ESCAPE_ERROR,
    }
}
