/*
 * Holds two fixed status message strings, for success and for system error, nested under
 * ServiceMsg.
 */
namespace WebAccessCNC
{
    public class APIConst
    {
        public class ServiceMsg
        {
            public const string SYSMSG_SUCCESS = "Success";
            public const string SYSMSG_SYSERROR = "System Error";
        }
    }
}
