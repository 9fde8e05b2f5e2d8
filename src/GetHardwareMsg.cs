/*
 * Each public getter passes a WMI class and property name to ReadFirst. ReadFirst scans that
 * class's instances in enumeration order and returns the first value that is non-null and not
 * blank after trimming. For the MAC query it also skips adapters whose IPEnabled is false.
 */
using System;
using System.Management;

namespace ComputerMsg
{
    /// <summary>
    /// Reads the machine's processor id, MAC address and disk serial through WMI; "unknow" when
    /// one cannot be read.
    /// </summary>
    public class GetHardwareMsg
    {
        public string GetCpuID()
        {
            return ReadFirst("Win32_Processor", "ProcessorId", false);
        }

        public string GetMacAddress()
        {
            return ReadFirst("Win32_NetworkAdapterConfiguration", "MACAddress", true);
        }

        public string GetDiskID()
        {
            return ReadFirst("Win32_DiskDrive", "SerialNumber", false);
        }

        private static string ReadFirst(string wmiClass, string property, bool ipEnabledOnly)
        {
            try
            {
                using (ManagementClass mc = new ManagementClass(wmiClass))
                {
                    foreach (ManagementObject mo in mc.GetInstances())
                    {
                        // The IPEnabled check only runs for the MAC query, because &&
                        // short-circuits. The cast needs IPEnabled to hold a bool; anything else
                        // throws, the catch below swallows it, and the fallback is returned.
                        if (ipEnabledOnly && !(bool)mo["IPEnabled"])
                        {
                            continue;
                        }
                        object value = mo.Properties[property].Value;
                        if (value != null && value.ToString().Trim().Length > 0)
                        {
                            return value.ToString().Trim();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            // Reached when no instance had a usable value, or when any step above threw, such as a
            // missing property name.
            return "unknow";
        }
    }
}
