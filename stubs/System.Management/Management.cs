// Stand-in for WMI (System.Management), a Windows service that Mono lacks. Only what the chart
// program's MyFunction calls is here. Win32_PhysicalMedia answers from this machine's disks as
// Linux reports them in /sys/block; every other class gives an empty collection.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    /// <summary>Runs a "SELECT * FROM class" query on Get().</summary>
    public class ManagementObjectSearcher
    {
        readonly string query;

        public ManagementObjectSearcher(string query)
        {
            this.query = query;
        }

        public ManagementObjectCollection Get()
        {
            string wmiClass = Regex.Match(query, @"\bFROM\s+(\w+)", RegexOptions.IgnoreCase).Groups[1].Value;
            List<ManagementObject> found = new List<ManagementObject>();
            if (wmiClass.Equals("Win32_PhysicalMedia", StringComparison.OrdinalIgnoreCase) && Directory.Exists("/sys/block"))
                // One object per disk: a block device with a device behind it (loop and zram devices have none).
                foreach (string disk in Directory.GetDirectories("/sys/block").Where(d => Directory.Exists(Path.Combine(d, "device"))).OrderBy(d => d))
                {
                    string serial = new[] { Path.Combine(disk, "serial"), Path.Combine(disk, "device", "serial") }
                        .Where(File.Exists).Select(f => File.ReadAllText(f).TrimEnd('\n')).FirstOrDefault();
                    found.Add(new ManagementObject(new Dictionary<string, object> { { "SerialNumber", serial } }));
                }
            return new ManagementObjectCollection(found);
        }
    }

    /// <summary>The objects a query found.</summary>
    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            this.objects = objects;
        }

        public IEnumerator GetEnumerator() => objects.GetEnumerator();
    }

    /// <summary>One found object: its properties by name (null where the machine reports none).</summary>
    public class ManagementObject
    {
        readonly Dictionary<string, object> properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            this.properties = properties;
        }

        public object this[string propertyName] => GetPropertyValue(propertyName);

        public object GetPropertyValue(string propertyName) => properties[propertyName];
    }
}
