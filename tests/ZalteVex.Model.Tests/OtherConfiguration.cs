using System;
using System.IO;
using System.Linq;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZalteVex.Model.Tests
{
    /// <summary>
    /// The store's mode is read once per process from the configuration: this runs a test body in
    /// a second AppDomain whose configuration file holds the given appSettings.
    /// </summary>
    public static class OtherConfiguration
    {
        public static void Run(CrossAppDomainDelegate body, params string[] keyValues)
        {
            var settings = string.Concat(Enumerable.Range(0, keyValues.Length / 2)
                .Select(i => string.Format("<add key=\"{0}\" value=\"{1}\"/>", keyValues[2 * i], keyValues[2 * i + 1])));
            var config = Path.GetTempFileName();
            File.WriteAllText(config, "<configuration><appSettings>" + settings + "</appSettings></configuration>");
            var domain = AppDomain.CreateDomain("OtherConfiguration", null, new AppDomainSetup
            {
                ApplicationBase = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar,
                ConfigurationFile = config
            });
            try
            {
                domain.DoCallBack(body);
            }
            finally
            {
                AppDomain.Unload(domain);
                File.Delete(config);
            }
        }
    }
}
