// Stand-in for Windows' WMI (System.Management) on Linux, where the real package only throws.
// It has just the members Belrorex's Hardware calls, and serves the three WMI classes Hardware asks for
// with values read from this machine at call time.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Runtime.Intrinsics.X86;

namespace System.Management
{
    /// <summary>
    /// A WMI class, by name
    /// </summary>
    public class ManagementClass : IDisposable
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        /// <summary>
        /// This machine's instances of the class, read now
        /// </summary>
        public ManagementObjectCollection GetInstances()
        {
            switch (path)
            {
                case "Win32_DiskDrive":
                    return new ManagementObjectCollection(DiskDrives());
                case "Win32_Processor":
                    return new ManagementObjectCollection(new[] { Object("ProcessorId", ProcessorId()) });
                case "Win32_NetworkAdapterConfiguration":
                    return new ManagementObjectCollection(NetworkAdapters());
                default:
                    // Any class other than these three throws in this stub, unlike WMI, which
                    // serves every class it defines.
                    throw new NotSupportedException("WMI class not served here: " + path);
            }
        }

        public void Dispose()
        {
        }

        private static ManagementObject Object(params object[] pairs)
        {
            Dictionary<string, object> values = new Dictionary<string, object>();
            for (int i = 0; i < pairs.Length; i += 2)
            {
                values[(string)pairs[i]] = pairs[i + 1];
            }
            return new ManagementObject(values);
        }

        /// <summary>
        /// One object a disk of /sys/block; Model from the device, else the disk's name
        /// </summary>
        private static IEnumerable<ManagementObject> DiskDrives()
        {
            foreach (string disk in Directory.GetDirectories("/sys/block").OrderBy(d => d))
            {
                string name = Path.GetFileName(disk);
                if (name.StartsWith("loop") || name.StartsWith("ram") || name.StartsWith("zram"))
                {
                    continue;
                }
                string model = Path.Combine(disk, "device", "model");
                yield return Object("Model", File.Exists(model) ? File.ReadAllText(model).Trim() : name);
            }
        }

        /// <summary>
        /// As Windows forms it on x86: CPUID leaf 1, EDX then EAX; on Arm the MIDR register
        /// </summary>
        private static string ProcessorId()
        {
            if (X86Base.IsSupported)
            {
                (int eax, _, _, int edx) = X86Base.CpuId(1, 0);
                return edx.ToString("X8") + eax.ToString("X8");
            }
            string midr = File.ReadAllText("/sys/devices/system/cpu/cpu0/regs/identification/midr_el1").Trim();
            return Convert.ToUInt64(midr, 16).ToString("X16");
        }

        /// <summary>
        /// One object a network interface other than loopback
        /// </summary>
        private static IEnumerable<ManagementObject> NetworkAdapters()
        {
            foreach (NetworkInterface adapter in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (adapter.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                {
                    continue;
                }
                bool enabled = adapter.OperationalStatus == OperationalStatus.Up && adapter.GetIPProperties().UnicastAddresses.Count > 0;
                string mac = string.Join(":", adapter.GetPhysicalAddress().GetAddressBytes().Select(b => b.ToString("X2")));
                yield return Object("IPEnabled", enabled, "MacAddress", mac);
            }
        }
    }

    /// <summary>
    /// The instances GetInstances found
    /// </summary>
    public class ManagementObjectCollection : IDisposable
    {
        private readonly List<ManagementObject> objects;

        public ManagementObjectCollection(IEnumerable<ManagementObject> objects)
        {
            this.objects = objects.ToList();
        }

        public IEnumerator<ManagementObject> GetEnumerator()
        {
            return objects.GetEnumerator();
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// One instance, its properties by name
    /// </summary>
    public class ManagementObject : IDisposable
    {
        public ManagementObject(Dictionary<string, object> values)
        {
            Properties = new PropertyDataCollection(values);
        }

        public PropertyDataCollection Properties { get; }

        public object this[string propertyName]
        {
            get { return Properties[propertyName].Value; }
        }

        public void Dispose()
        {
        }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, object> values;

        public PropertyDataCollection(Dictionary<string, object> values)
        {
            this.values = values;
        }

        public PropertyData this[string propertyName]
        {
            // A property name the object lacks throws KeyNotFoundException in this stub, where
            // System.Management throws ManagementException.
            get { return new PropertyData(values[propertyName]); }
        }
    }

    public class PropertyData
    {
        public PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }
}
