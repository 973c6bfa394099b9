/*
 * Registers HandleErrorAttribute for every MVC action, so unhandled exceptions render the Error
 * view when custom errors are on.
 */
using System.Web;
using System.Web.Mvc;

namespace WebAccessCNC
{
    public class FilterConfig
    {
        #region Public Methods and Operators

        public static void RegisterGlobalFilters(GlobalFilterCollection filters)
        {
            filters.Add(new HandleErrorAttribute());
        }

        #endregion
    }
}
