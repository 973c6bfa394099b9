// Stands in for the SCADA SDK's WebAccessSDK.IniHelper: a managed INI reader in place of the Win32 profile API.
using System;
using System.IO;

namespace WebAccessSDK
{
    public static class IniHelper
    {
        public static string INIGetStringValue(string file, string section, string key, string defaultValue)
        {
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return defaultValue;
            bool inSection = false;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.Length == 0 || line[0] == ';' || line[0] == '#') continue;
                if (line[0] == '[')
                {
                    int end = line.IndexOf(']');
                    inSection = end > 0 && string.Equals(line.Substring(1, end - 1).Trim(), section, StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (inSection && eq > 0 && string.Equals(line.Substring(0, eq).Trim(), key, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return defaultValue;
        }
    }
}
