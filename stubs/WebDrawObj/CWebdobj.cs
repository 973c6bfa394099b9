// Stands in for the SCADA host's user object CWebdobj, which exists only where the SCADA is installed:
// GetUserPwdField gives the password field of a SCADA user. The users live in the node's bwuser.ini
// (section [users], lines name=password) in the node root that the install's registry key names.
using System;
using System.IO;
using Microsoft.Win32;

namespace WebAccessSDK
{
    public static class CWebdobj
    {
        const string InstallKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{969A221C-1FED-4718-B728-FB249144D25D}";

        public const string UserFileName = "bwuser.ini";

        /// <summary>The user's password field, or "" for a user the node doesn't know.</summary>
        public static string GetUserPwdField(string user)
        {
            string file = UserFile();
            if (string.IsNullOrEmpty(user) || file == null || !File.Exists(file))
                return "";

            bool inUsers = false;
            foreach (string raw in File.ReadAllLines(file))
            {
                string line = raw.Trim();
                if (line.StartsWith("["))
                {
                    inUsers = line.Equals("[users]", StringComparison.OrdinalIgnoreCase);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (inUsers && eq > 0 && line.Substring(0, eq).Trim().Equals(user, StringComparison.OrdinalIgnoreCase))
                    return line.Substring(eq + 1).Trim();
            }
            return "";
        }

        static string UserFile()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(InstallKey, false))
            {
                string root = key == null ? null : key.GetValue("InstallLocation") as string;
                return string.IsNullOrEmpty(root) ? null : Path.Combine(root, UserFileName);
            }
        }
    }
}
