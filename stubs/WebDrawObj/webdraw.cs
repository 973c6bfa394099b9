// Stands in for the SCADA host's drawing object (COM type library WEBDOBJLib, class webdraw), which exists only where
// the SCADA is installed: GetStringEncryption turns a string into its one-way encrypted form (no way back).
using System;
using System.Security.Cryptography;
using System.Text;

namespace WEBDOBJLib
{
    public class webdraw
    {
        public string GetStringEncryption(string text)
        {
            using (var sha = SHA256.Create())
            {
                byte[] hash = sha.ComputeHash(Encoding.UTF8.GetBytes(text ?? ""));
                return BitConverter.ToString(hash).Replace("-", "");
            }
        }
    }
}
