using System.Linq;

namespace WebAccessCNC
{
    public static class CultureHelper
    {
        public static string GetImplementedCulture(string name)
        {
            // This function assumes that string parameter passed is already a valid culture as it comes from a
            // cookie that must not be corrupted
            string ret = GetDefaultCulture();

            if (EnumHelper.TryGetValueFromDescription<Language>(name))
            {
                ret = name;
            }

            return ret;
        }

        public static string GetDefaultCulture()
        {
            return Extension.GetDescription(Language.English);
        }

        public static Language GetCurrentLanguage()
        {
            string culture = System.Threading.Thread.CurrentThread.CurrentCulture.Name;

            culture = GetImplementedCulture(culture);

            return EnumHelper.GetValueFromDescription<Language>(culture);
        }
    }
}
