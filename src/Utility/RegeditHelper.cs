/*
 * Reads and writes string values under a registry subkey of a given root. Reading opens the subkey
 * read-only and never creates it, while writing opens it or creates it for writing. Each call
 * disposes the key it opened.
 */
using Microsoft.Win32;

namespace ZalteVex.Utility
{
    public static class RegeditHelper
    {
        /// <summary>
        /// The text stored under root\subKey as name; empty when absent.
        /// </summary>
        public static string GetRegistData(RegistryKey root, string subKey, string name)
        {
            using (var key = root.OpenSubKey(subKey))
            {
                var value = key == null ? null : key.GetValue(name);
                return value == null ? "" : value.ToString();
            }
        }

        public static void WriteRegistData(RegistryKey root, string subKey, string name, string value)
        {
            using (var key = root.CreateSubKey(subKey))
            {
                key.SetValue(name, value);
            }
        }
    }
}
