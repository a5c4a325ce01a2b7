// Stand-in for WMI (System.Management), which Mono does not implement. It holds only what
// MacAddressHelper calls and answers the class Win32_NetworkAdapterConfiguration from this
// machine's network interfaces: IPEnabled, and MacAddress written as WMI writes it (colon-separated).
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.NetworkInformation;

namespace System.Management
{
    public class ManagementClass : IDisposable
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            // Any other class name throws here, whereas the real ManagementClass enumerates
            // instances of whatever WMI class its path names.
            if (path != "Win32_NetworkAdapterConfiguration")
                throw new NotSupportedException("Only Win32_NetworkAdapterConfiguration is served here: " + path);
            var adapters = NetworkInterface.GetAllNetworkInterfaces()
                .Where(i => i.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(i => new ManagementObject(new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase)
                {
                    { "IPEnabled", i.OperationalStatus == OperationalStatus.Up && i.GetIPProperties().UnicastAddresses.Count > 0 },
                    { "MacAddress", MacAddress(i.GetPhysicalAddress()) },
                }));
            return new ManagementObjectCollection(adapters.ToList());
        }

        private static string MacAddress(PhysicalAddress address)
        {
            var bytes = address.GetAddressBytes();
            return bytes.Length == 0 ? null : string.Join(":", bytes.Select(b => b.ToString("X2")));
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObjectCollection : IEnumerable, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator GetEnumerator()
        {
            return items.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : IDisposable
    {
        private readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName]
        {
            // A property name missing from the dictionary throws KeyNotFoundException here,
            // whereas System.Management throws ManagementException.
            get { return properties[propertyName]; }
        }

        public void Dispose()
        {
        }
    }
}
