/*
 * Stand-in for the WMI classes of System.Management, written from PCInfor, its only caller:
 * Mono's own classes throw NotImplementedException. Only the Win32_Processor class is known. Its
 * instances are this machine's processors as /proc/cpuinfo lists them, and CurrentClockSpeed is
 * the processor's current speed in whole MHz, or "" where the machine does not tell.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace System.Management
{
    public class ManagementClass
    {
        private string _path;

        public ManagementClass(string path)
        {
            _path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            return Processors.Read(_path);
        }
    }

    public class ManagementObjectSearcher
    {
        private string _query;

        public ManagementObjectSearcher(string queryString)
        {
            _query = queryString;
        }

        /// <summary>
        /// Only queries of the form SELECT ... FROM class are understood.
        /// </summary>
        public ManagementObjectCollection Get()
        {
            string from = " FROM ";
            int index = _query.ToUpper().LastIndexOf(from);
            return Processors.Read(_query.Substring(index + from.Length).Trim());
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementObject
    {
        public ManagementObject()
        {
            Properties = new Dictionary<string, PropertyData>();
        }

        public Dictionary<string, PropertyData> Properties { get; private set; }
    }

    public class PropertyData
    {
        public object Value { get; set; }
    }

    internal class Processors
    {
        public static ManagementObjectCollection Read(string className)
        {
            if (!string.Equals(className, "Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                throw new NotSupportedException("Invalid class " + className);
            }
            ManagementObjectCollection list = new ManagementObjectCollection();
            foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
            {
                string[] pair = line.Split(new char[] { ':' }, 2);
                string key = pair[0].Trim();
                if (key == "processor")
                {
                    ManagementObject cpu = new ManagementObject();
                    cpu.Properties["CurrentClockSpeed"] = new PropertyData { Value = "" };
                    list.Add(cpu);
                }
                else if (key == "cpu MHz" && list.Count > 0)
                {
                    list[list.Count - 1].Properties["CurrentClockSpeed"].Value = (uint)Math.Round(double.Parse(pair[1], CultureInfo.InvariantCulture));
                }
            }
            return list;
        }
    }
}
