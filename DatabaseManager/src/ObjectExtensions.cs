/*
 * Converts between dictionaries of named values and objects with public properties, using
 * reflection. Keys match public instance properties regardless of case; keys with no matching
 * property are skipped. Properties without a key keep whatever the parameterless constructor set.
 */
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace DatabaseManager
{
    public static class ObjectExtensions
    {
        public static T ToValueObject<T>(this IDictionary<string, object> source)
            where T : class, new()
        {
            var someObject = new T();
            var someObjectType = someObject.GetType();

            foreach (var item in source)
            {
                // SetValue does no conversion, so the value must already fit the property type; a
                // boxed short for an int property, or DBNull for a string, throws
                // ArgumentException.
                PropertyInfo pinfo = someObjectType.GetProperty(item.Key, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
                if (pinfo != null)
                    pinfo.SetValue(someObject, item.Value, null);
            }

            return someObject;
        }

        public static List<T> ToValueObjectList<T>(this IList<Dictionary<string, object>> source)
            where T : class, new()
        {
            List<T> rltList = new List<T>();

            foreach (var varDictionary in source)
            {
                // Each dictionary gets a fresh object, so list items share no state. An empty
                // source list returns an empty list.
                var someObject = new T();
                var someObjectType = someObject.GetType();

                foreach (var item in varDictionary)
                {
                    PropertyInfo pinfo = someObjectType.GetProperty(item.Key, BindingFlags.IgnoreCase | BindingFlags.Instance | BindingFlags.Public);
                    if (pinfo != null)
                        pinfo.SetValue(someObject, item.Value, null);
                }

                rltList.Add(someObject);
            }
            return rltList;
        }

        public static IDictionary<string, object> AsDictionary(this object source,
            BindingFlags bindingAttr = BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Instance)
        {
            // By default only properties declared on the runtime type itself are read, not
            // inherited ones, and each value comes through its getter.
            return source.GetType().GetProperties(bindingAttr).ToDictionary
            (
                propInfo => propInfo.Name,
                propInfo => propInfo.GetValue(source, null)
            );
        }
    }
}
