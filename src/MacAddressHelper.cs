/*
 * Reads network adapter configurations through WMI and returns the MAC address of an IP-enabled
 * adapter, with colon and dash separators removed.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;

namespace ZalteVex.Model
{
    public class MacAddressHelper
    {
        public static string GetMacAddress( )
        {
            string macAddress = "";   
                using (ManagementClass managementClass = new ManagementClass("Win32_NetworkAdapterConfiguration"))
                using (ManagementObjectCollection managementObjectCollection = managementClass.GetInstances())
                foreach (ManagementObject managementObject in managementObjectCollection) {   
                    // Later matches overwrite earlier ones, so with several IP-enabled adapters
                    // the last one enumerated wins; with none, the result is an empty string.
                    if ((bool) managementObject["IPEnabled"]) {     
                        macAddress =  managementObject["MacAddress"].ToString();   
                    }   
                    managementObject.Dispose();   
                }     
            return macAddress.Replace(":", "").Replace("-","");
        }
    }
}
