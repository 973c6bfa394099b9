// Stands in for the SCADA SDK's WebAccessSDK.RegistryHelper: reads HKLM\SOFTWARE\WebAccessSDK\<section> value <key>
// (under Mono the registry is kept in files, MONO_REGISTRY_PATH).
using System;
using Microsoft.Win32;

namespace WebAccessSDK
{
    public static class RegistryHelper
    {
        public const string BaseKey = @"SOFTWARE\WebAccessSDK";

        public static T GetRegistrySetting<T>(string section, string key, T defaultValue)
        {
            try
            {
                using (RegistryKey regKey = Registry.LocalMachine.OpenSubKey(BaseKey + @"\" + section, false))
                {
                    object value = regKey?.GetValue(key);
                    if (value == null) return defaultValue;
                    return (T)Convert.ChangeType(value, typeof(T), System.Globalization.CultureInfo.InvariantCulture);
                }
            }
            catch
            {
                return defaultValue;
            }
        }
    }
}
