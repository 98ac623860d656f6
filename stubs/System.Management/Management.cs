// STAND-IN for WMI, a Windows service these machines lack (Mono's System.Management throws
// NotImplementedException). Only what SystemInfoHelper calls, answered from this machine:
// Win32_OperatingSystem (Caption, Version) and Win32_Processor (Name). Any other query is empty.
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObject
    {
        private readonly Dictionary<string, object> _properties;

        internal ManagementObject(Dictionary<string, object> properties)
        {
            _properties = properties;
        }

        /// <summary>
        /// An unknown property name throws KeyNotFoundException in this stub, whereas the
        /// System.Management indexer throws ManagementException.
        /// </summary>
        public object this[string propertyName] => _properties[propertyName];
    }

    /// <summary>
    /// This stub has no Count and no Dispose, which the System.Management class has through
    /// ICollection and IDisposable.
    /// </summary>
    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> _objects;

        internal ManagementObjectCollection(List<ManagementObject> objects)
        {
            _objects = objects;
        }

        public IEnumerator GetEnumerator() => _objects.GetEnumerator();
    }

    public class ManagementObjectSearcher
    {
        private readonly string _query;

        public ManagementObjectSearcher(string query)
        {
            _query = query;
        }

        public ManagementObjectCollection Get()
        {
            var objects = new List<ManagementObject>();
            // Only the bare form "select * from Class" is read. A WHERE clause or named
            // properties, which WMI accepts, give an empty collection here.
            Match match = Regex.Match(_query, @"^\s*select\s+\*\s+from\s+(\w+)\s*$", RegexOptions.IgnoreCase);
            string wmiClass = match.Success ? match.Groups[1].Value : string.Empty;

            if (wmiClass.Equals("Win32_OperatingSystem", StringComparison.OrdinalIgnoreCase))
            {
                objects.Add(new ManagementObject(new Dictionary<string, object>
                {
                    ["Caption"] = FieldValue(File.ReadAllLines("/etc/os-release"), "PRETTY_NAME", '=').Trim('"'),
                    ["Version"] = File.ReadAllText("/proc/sys/kernel/osrelease").Trim()
                }));
            }
            else if (wmiClass.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                // x86 names the processor in /proc/cpuinfo; Arm does not, and lscpu does.
                string name = FieldValue(File.ReadAllLines("/proc/cpuinfo"), "model name", ':')
                              ?? FieldValue(RunLscpu(), "Model name", ':');
                objects.Add(new ManagementObject(new Dictionary<string, object> { ["Name"] = name }));
            }

            return new ManagementObjectCollection(objects);
        }

        private static string FieldValue(IEnumerable<string> lines, string field, char separator)
        {
            return lines.Select(line => line.Split(new[] { separator }, 2))
                        .Where(parts => parts.Length == 2 && parts[0].Trim() == field)
                        .Select(parts => parts[1].Trim())
                        .FirstOrDefault();
        }

        private static string[] RunLscpu()
        {
            var startInfo = new ProcessStartInfo("lscpu") { UseShellExecute = false, RedirectStandardOutput = true };
            using (Process process = Process.Start(startInfo))
            {
                string output = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
                return output.Split('\n');
            }
        }
    }
}
