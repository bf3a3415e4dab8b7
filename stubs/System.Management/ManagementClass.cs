// Stand-in for WMI's System.Management (Mono throws NotImplementedException there). It gives the
// few WMI classes that the licensing library reads from what Linux shows of the machine:
// /proc/cpuinfo, /sys/class/dmi/id and /sys/block. A property that the machine does not show is
// missing from its instance, and reading it throws as WMI does.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace System.Management
{
    public class ManagementClass
    {
        private const string Dmi = "/sys/class/dmi/id/";

        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            switch (this.path)
            {
                case "Win32_Processor": return Collect(Processors());
                case "Win32_BIOS": return Collect(FromDmi("Manufacturer=bios_vendor", "SMBIOSBIOSVersion=bios_version", "SerialNumber=product_serial", "ReleaseDate=bios_date", "Version=bios_release"));
                case "Win32_BaseBoard": return Collect(FromDmi("Manufacturer=board_vendor", "SerialNumber=board_serial", "Product=board_name"));
                case "Win32_DiskDrive": return Collect(DiskDrives());
                case "Win32_ComputerSystem": return Collect(FromDmi("Manufacturer=sys_vendor", "Model=product_name"));
                case "Win32_ComputerSystemProduct": return Collect(FromDmi("Name=product_name", "Vendor=sys_vendor", "IdentifyingNumber=product_serial", "UUID=product_uuid", "Version=product_version"));
                default: throw new ManagementException("Invalid class " + this.path);
            }
        }

        private static ManagementObjectCollection Collect(params Dictionary<string, string>[] instances)
        {
            return new ManagementObjectCollection(instances.Select(properties => new ManagementObject(properties)).ToList());
        }

        private static string ReadFile(string file)
        {
            try
            {
                return File.Exists(file) ? File.ReadAllText(file).Trim() : null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
        }

        private static void Put(Dictionary<string, string> properties, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
                properties[name] = value;
        }

        /// <summary>
        /// One instance whose properties ("Name=file") are read from /sys/class/dmi/id.
        /// </summary>
        private static Dictionary<string, string> FromDmi(params string[] map)
        {
            var properties = new Dictionary<string, string>();
            foreach (var pair in map.Select(item => item.Split('=')))
                Put(properties, pair[0], ReadFile(Dmi + pair[1]));
            return properties;
        }

        /// <summary>
        /// One instance for each physical processor in /proc/cpuinfo.
        /// </summary>
        private static Dictionary<string, string>[] Processors()
        {
            var processors = new Dictionary<string, Dictionary<string, string>>();
            var entry = new Dictionary<string, string>();
            foreach (var line in (ReadFile("/proc/cpuinfo") ?? string.Empty).Split('\n').Concat(new[] { string.Empty }))
            {
                int colon = line.IndexOf(':');
                if (colon != -1)
                {
                    entry[line.Substring(0, colon).Trim()] = line.Substring(colon + 1).Trim();
                    continue;
                }
                if (entry.Count == 0)
                    continue;

                string id;
                if (!entry.TryGetValue("physical id", out id))
                    id = "0";
                if (!processors.ContainsKey(id))
                {
                    var properties = new Dictionary<string, string>();
                    Put(properties, "Manufacturer", entry.ContainsKey("vendor_id") ? entry["vendor_id"] : null);
                    Put(properties, "Name", entry.ContainsKey("model name") ? entry["model name"] : null);
                    string maxfrequency = ReadFile("/sys/devices/system/cpu/cpu" + entry["processor"] + "/cpufreq/cpuinfo_max_freq");
                    Put(properties, "MaxClockSpeed", maxfrequency == null ? null : (long.Parse(maxfrequency) / 1000).ToString());
                    processors[id] = properties;
                }
                entry = new Dictionary<string, string>();
            }
            return processors.Values.ToArray();
        }

        /// <summary>
        /// One instance for each disk in /sys/block that has a device, numbered as Windows numbers
        /// physical drives.
        /// </summary>
        private static Dictionary<string, string>[] DiskDrives()
        {
            var disks = Directory.Exists("/sys/block") ? Directory.GetDirectories("/sys/block").Where(disk => Directory.Exists(Path.Combine(disk, "device"))).OrderBy(disk => disk, StringComparer.Ordinal).ToArray() : new string[0];
            return disks.Select((disk, index) =>
            {
                var properties = new Dictionary<string, string>();
                properties["DeviceID"] = "\\\\.\\PHYSICALDRIVE" + index;
                Put(properties, "Model", ReadFile(Path.Combine(disk, "device", "model")));
                Put(properties, "SerialNumber", ReadFile(Path.Combine(disk, "device", "serial")) ?? ReadFile(Path.Combine(disk, "serial")));
                string sectors = ReadFile(Path.Combine(disk, "size"));
                Put(properties, "Size", sectors == null ? null : (long.Parse(sectors) * 512).ToString());
                return properties;
            }).ToArray();
        }
    }

    public class ManagementObjectCollection : ReadOnlyCollection<ManagementObject>
    {
        internal ManagementObjectCollection(IList<ManagementObject> list) : base(list)
        {
        }
    }

    public class ManagementObject
    {
        private readonly Dictionary<string, string> properties;

        internal ManagementObject(Dictionary<string, string> properties)
        {
            this.properties = properties;
        }

        public object GetPropertyValue(string propertyName)
        {
            string value;
            // A property missing here throws, while WMI throws only for a name its class does not
            // define and gives null for a defined property without a value.
            if (!this.properties.TryGetValue(propertyName, out value))
                throw new ManagementException("Not found");
            // Every value is a string here, where WMI returns numeric properties such as
            // MaxClockSpeed or Size as unsigned integers.
            return value;
        }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message)
        {
        }
    }
}
