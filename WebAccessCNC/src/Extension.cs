/*
 * Extension helpers for turning an enum into its description text, reading an install folder from
 * the registry (attached to IServices), and converting a NameValueCollection to a
 * RouteValueDictionary. GetDescription is the inverse of EnumHelper.GetValueFromDescription for
 * members that carry a Description attribute.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Reflection;
using System.Web.Routing;
using WebAccessCNC.Services.Interface;


namespace WebAccessCNC
{
    public static class Extension
    {
        public static string GetDescription(this Enum self)
        {
            // The member is found by its ToString name. A combined flags value or an undefined
            // number has no such field and falls back to ToString, so an undefined 99 returns
            // "99".
            FieldInfo fi = self.GetType().GetField(self.ToString());
            DescriptionAttribute[] attributes = null;
            if (fi != null)
            {
                attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);
                if (attributes != null && attributes.Length > 0)
                    return attributes[0].Description;
            }

            return self.ToString();
        }
        /// <summary>
        /// Reads InstallLocation from an uninstall entry under HKLM, trying three places in turn
        /// and stopping at the first non-empty value: the plain key in the 64-bit view, the same
        /// key in the process's default view, then the WOW6432Node key. Missing keys give an empty
        /// string. Any exception is swallowed and whatever was found so far is returned.
        /// </summary>
        public static string getNodeRootPath(this IServices self)
        {
            string strKeyPath = @"SOFTWARE\WOW6432Node\Microsoft\Windows\CurrentVersion\Uninstall\{969A221C-1FED-4718-B728-FB249144D25D}";
            string strKeyPath2 = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{969A221C-1FED-4718-B728-FB249144D25D}";
            string value = "InstallLocation";

            string strResult = string.Empty;
            try
            {
                // A Registry64 view reads 64-bit keys even from a 32-bit process. On a 32-bit OS
                // it yields the 32-bit view.
                using (var localKey = Microsoft.Win32.RegistryKey.OpenBaseKey(Microsoft.Win32.RegistryHive.LocalMachine, Microsoft.Win32.RegistryView.Registry64))
                {
                    using (Microsoft.Win32.RegistryKey key = localKey.OpenSubKey(strKeyPath2, false))
                    {
                        if (key != null)
                        {
                            object objValue = key.GetValue(value);
                            if (objValue != null)
                            {
                                strResult = Convert.ToString(objValue);
                            }
                        }
                    }
                }
                if (string.IsNullOrEmpty(strResult))
                {
                    // Registry.LocalMachine follows the process bitness, so in a 32-bit process
                    // this lookup is redirected to the WOW6432Node side.
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyPath2, false))
                    {
                        if (key != null)
                        {
                            object objValue = key.GetValue(value);
                            if (objValue != null)
                            {
                                strResult = Convert.ToString(objValue);
                            }
                        }
                    }

                }

                if (string.IsNullOrEmpty(strResult))
                {
                    using (Microsoft.Win32.RegistryKey key = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(strKeyPath, false))
                    {
                        if (key != null)
                        {
                            object objValue = key.GetValue(value);
                            if (objValue != null)
                            {
                                strResult = Convert.ToString(objValue);
                            }
                        }
                    }

                }

            }
            catch (Exception)
            {
            }
            return strResult;
        }

        /// <summary>
        /// Copies every named key. A key with several values becomes one comma-joined string, so
        /// a=1&amp;a=2 gives "1,2". A null collection, or one with no named keys, gives an empty
        /// dictionary.
        /// </summary>
        public static RouteValueDictionary ToRouteValues(
        this System.Collections.Specialized.NameValueCollection queryString)
        {
            if (queryString == null || !queryString.HasKeys())
                return new RouteValueDictionary();

            var queryDictionary = new RouteValueDictionary();
            foreach (string key in queryString.AllKeys)
                queryDictionary.Add(key, queryString[key]);

            return queryDictionary;
        }

        /// <summary>
        /// Values from obj's properties are set first and win; query values only fill keys obj
        /// lacks, compared case-insensitively. For example, obj {page=1} with the query
        /// page=5&amp;sort=x gives page=1 and sort=x.
        /// </summary>
        public static RouteValueDictionary ToRouteValues(
        this NameValueCollection queryString, object obj)
        {
            RouteValueDictionary routeDictionary = new RouteValueDictionary(obj);
            if (queryString != null)
            {
                foreach (string key in queryString)
                {
                    if (!routeDictionary.ContainsKey(key))
                        routeDictionary[key] = queryString[key];
                }
            }
            return routeDictionary;
        }
    }
}
