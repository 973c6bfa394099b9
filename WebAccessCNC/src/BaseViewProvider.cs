/*
 * Holds the view names that view providers return and the keys under which they put values into
 * the param dictionary handed to the view. LNCViewProvider inherits these and adds its own names.
 */
using System.Web;

namespace WebAccessCNC
{
    public abstract class BaseViewProvider
    {
        /// <summary>
        /// Returned whenever a provider cannot resolve the requested device or its loading fails.
        /// </summary>
        public const string VIEW_NAME_ERROR = "Error";

        public const string VIEW_NAME_OVERVIEW = "Overview";

        public const string VIEW_NAME_INFO = "Info";

        public const string VIEW_NAME_AVAIL = "Avail";

        public const string VIEW_NAME_ALARM = "Alarm";

        public const string VIEW_NAME_PROGRAM = "Program";

        public const string VIEW_NAME_SERVO = "Servo";

        public const string VIEW_NAME_PARAMETER = "Parameter";

        public const string VIEW_NAME_MAINTAIN = "Maintain";

        public const string VIEW_NAME_TOOLMANAGE = "ToolManage";

        public const string VIEW_NAME_PLC_PARAMETER = "PLCParameter";

        /// <summary>
        /// Keys into the param dictionary filled by the Get*ViewName methods. They are added with
        /// Dictionary.Add, so a dictionary that already holds one of them throws.
        /// </summary>
        public const string VIEW_PARAM_DEVICEID = "DeviceId";

        public const string VIEW_PARAM_DEVICENAME = "DeviceName";

        public const string VIEW_PARAM_MANUFACTURER = "Manufacturer";

        public const string VIEW_PARAM_PROJECTNAME = "ProjectName";

        public const string VIEW_PARAM_NODENAME = "NodeName";

        public const string VIEW_PARAM_USERNAME = "UserName";

        public const string VIEW_PARAM_PASSWORD = "Password";
    }
}
