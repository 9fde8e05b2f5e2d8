// Stand-in for System.Management (WMI), which is Windows only and cannot be had here. It
// answers the three WMI classes the program reads from this machine's own data:
// Win32_Processor (ProcessorId, built from /proc/cpuinfo as CPUID leaf 1 EDX then EAX, the way
// Windows shows it), Win32_NetworkAdapterConfiguration (MACAddress, IPEnabled, from the
// machine's network interfaces) and Win32_DiskDrive (SerialNumber, from /sys/block, or
// /etc/machine-id when a disk shows no serial). Any other class gives an empty collection.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; }

        public object Value { get; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> items = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData p;
                if (!items.TryGetValue(propertyName, out p))
                {
                    throw new ManagementException("Not found");
                }
                return p;
            }
        }

        internal void Add(string name, object value)
        {
            items[name] = new PropertyData(name, value);
        }
    }

    public class ManagementBaseObject : IDisposable
    {
        public PropertyDataCollection Properties { get; } = new PropertyDataCollection();

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }

        public void Dispose()
        {
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
    }

    public class ManagementClass : ManagementObject
    {
        private readonly string className;

        // The path may carry a namespace, as in "root\cimv2:Win32_Processor".
        public ManagementClass(string path)
        {
            className = path.Substring(path.LastIndexOf(':') + 1).Trim();
        }

        public ManagementObjectCollection GetInstances()
        {
            return new ManagementObjectCollection(Wmi.Instances(className));
        }
    }

    public class ManagementObjectCollection : IEnumerable<ManagementBaseObject>, IDisposable
    {
        private readonly List<ManagementObject> items;

        internal ManagementObjectCollection(List<ManagementObject> items)
        {
            this.items = items;
        }

        public IEnumerator<ManagementBaseObject> GetEnumerator()
        {
            return items.Cast<ManagementBaseObject>().GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    internal static class Wmi
    {
        // CPUID leaf 1 EDX feature bits, by their /proc/cpuinfo flag names (bits 10 and 20 are reserved).
        private static readonly string[] EdxFlags =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        public static List<ManagementObject> Instances(string className)
        {
            switch (className.ToLowerInvariant())
            {
                case "win32_processor":
                    return Processors();
                case "win32_networkadapterconfiguration":
                    return NetworkAdapters();
                case "win32_diskdrive":
                    return Disks();
                // Any other class name gives an empty list here, so a caller's loop runs zero
                // times. Real WMI instead fails with a ManagementException for an invalid class
                // when the instances are enumerated.
                default:
                    return new List<ManagementObject>();
            }
        }

        private static ManagementObject Make(string name, object value, string name2 = null, object value2 = null)
        {
            ManagementObject mo = new ManagementObject();
            mo.Properties.Add(name, value);
            if (name2 != null)
            {
                mo.Properties.Add(name2, value2);
            }
            return mo;
        }

        // One instance per physical package, as Windows has one per socket.
        private static List<ManagementObject> Processors()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            if (!File.Exists("/proc/cpuinfo"))
            {
                return list;
            }
            HashSet<string> seen = new HashSet<string>();
            string text = File.ReadAllText("/proc/cpuinfo").Replace("\r", "");
            foreach (string block in Regex.Split(text, @"\n\s*\n"))
            {
                Dictionary<string, string> f = new Dictionary<string, string>();
                foreach (string line in block.Split('\n'))
                {
                    int colon = line.IndexOf(':');
                    if (colon > 0)
                    {
                        f[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    }
                }
                if (f.Count == 0 || !f.ContainsKey("processor"))
                {
                    continue;
                }
                string package;
                f.TryGetValue("physical id", out package);
                if (seen.Add(package ?? ""))
                {
                    list.Add(Make("ProcessorId", ProcessorId(f)));
                }
            }
            return list;
        }

        private static string ProcessorId(Dictionary<string, string> f)
        {
            string family, model, stepping, flags;
            if (!f.TryGetValue("cpu family", out family) || !f.TryGetValue("model", out model)
                || !f.TryGetValue("stepping", out stepping) || !f.TryGetValue("flags", out flags))
            {
                return null;
            }
            int fam, mod, step;
            if (!int.TryParse(family, out fam) || !int.TryParse(model, out mod) || !int.TryParse(stepping, out step))
            {
                return null;
            }
            int baseFamily = fam >= 15 ? 15 : fam;
            int extFamily = fam >= 15 ? fam - 15 : 0;
            uint eax = (uint)((step & 0xF) | (mod & 0xF) << 4 | baseFamily << 8 | (mod >> 4 & 0xF) << 16 | (extFamily & 0xFF) << 20);
            HashSet<string> have = new HashSet<string>(flags.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            uint edx = 0;
            for (int bit = 0; bit < 32; bit++)
            {
                if (EdxFlags[bit] != null && have.Contains(EdxFlags[bit]))
                {
                    edx |= 1u << bit;
                }
            }
            return edx.ToString("X8") + eax.ToString("X8");
        }

        private static List<ManagementObject> NetworkAdapters()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
            {
                byte[] mac = ni.GetPhysicalAddress().GetAddressBytes();
                string macText = mac.Length == 0 ? null : string.Join(":", mac.Select(b => b.ToString("X2")));
                // Here IPEnabled is true for an interface that is up and not loopback. In WMI it
                // tells whether TCP/IP is bound and enabled on the adapter, which need not be the
                // same set.
                bool ipEnabled = ni.OperationalStatus == OperationalStatus.Up
                    && ni.NetworkInterfaceType != NetworkInterfaceType.Loopback;
                list.Add(Make("MACAddress", macText, "IPEnabled", ipEnabled));
            }
            return list;
        }

        // Disks are the entries of /sys/block backed by a device (not loop or zram devices).
        private static List<ManagementObject> Disks()
        {
            List<ManagementObject> list = new List<ManagementObject>();
            string machineId = ReadTrimmed("/etc/machine-id") ?? ReadTrimmed("/var/lib/dbus/machine-id");
            if (Directory.Exists("/sys/block"))
            {
                foreach (string dir in Directory.GetDirectories("/sys/block").OrderBy(d => d, StringComparer.Ordinal))
                {
                    if (!Directory.Exists(Path.Combine(dir, "device")))
                    {
                        continue;
                    }
                    string serial = ReadTrimmed(Path.Combine(dir, "serial"))
                        ?? ReadTrimmed(Path.Combine(dir, "device", "serial"));
                    // A disk without a serial file gets the machine id as its SerialNumber, and
                    // below, when no disk is found at all, one instance carrying the machine id is
                    // made. WMI itself lists only the drives Windows sees and reports no value for
                    // a missing serial.
                    list.Add(Make("SerialNumber", serial ?? machineId));
                }
            }
            if (list.Count == 0 && machineId != null)
            {
                list.Add(Make("SerialNumber", machineId));
            }
            return list;
        }

        private static string ReadTrimmed(string path)
        {
            try
            {
                string s = File.ReadAllText(path).Trim();
                return s.Length == 0 ? null : s;
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
