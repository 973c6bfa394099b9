/*
 * Maps a string back to an enum member through its Description attribute, falling back to the
 * member name for members that lack one. TryGetValueFromDescription reports only whether such a
 * member exists.
 */
using System;
namespace WebAccessCNC
{
    public class EnumHelper
    {
        /// <summary>
        /// 取得列舉型態之 Description。
        /// </summary>
        /// <typeparam name="T">列舉型態</typeparam>
        /// <param name="description"></param>
        /// <returns></returns>
        public static T GetValueFromDescription<T>(string description)
        {
            var type = typeof(T);
            // T is unconstrained, so a non-enum type is rejected at run time with
            // InvalidOperationException.
            if (!type.IsEnum) throw new InvalidOperationException();
            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                    typeof(System.ComponentModel.DescriptionAttribute)) as System.ComponentModel.DescriptionAttribute;
                // A member with a Description matches only by its description, not by its name.
                // For [Description("en-US")] English, "en-US" matches and "English" does not. The
                // comparison is exact and case-sensitive.
                if (attribute != null)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }
            throw new ArgumentException("Not found.", "description");
        }

        /// <summary>
        /// 判斷是否存在。
        /// </summary>
        /// <typeparam name="T">列舉型態</typeparam>
        /// <param name="description"></param>
        /// <returns></returns>
        public static bool TryGetValueFromDescription<T>(string description)
        {
            bool ret = true;
            // Any exception counts as absent, including the InvalidOperationException for a
            // non-enum T. The found value itself is discarded.
            try
            {
                GetValueFromDescription<T>(description);
            }
            catch (Exception)
            {
                ret = false;
            }
            return ret;
        }
    }
}
