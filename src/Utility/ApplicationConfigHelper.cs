using System.Configuration;

namespace ZalteVex.Utility
{
    public static class ApplicationConfigHelper
    {
        /// <summary>
        /// The program's appSettings value of key; null when absent.
        /// </summary>
        public static string GetValueByKey(string key)
        {
            return ConfigurationManager.AppSettings[key];
        }
    }
}
