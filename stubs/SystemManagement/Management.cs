// Stand-in for WMI (System.Management), a Windows host service that Mono does not implement.
// It holds only the members that Form1's licence code calls, and answers from this machine's own
// identity, /etc/machine-id: its first 16 hex digits are the processor id (win32_Processor's
// ProcessorId), the next 8 the volume serial number (win32_logicaldisk's VolumeSerialNumber).
// The program builds against it everywhere but on Windows, where the real assembly is used.
using System;
using System.Collections.Generic;
using System.IO;

namespace System.Management
{
    public class PropertyData
    {
        public PropertyData(object value)
        {
            Value = value;
        }

        public object Value { get; }
    }

    public class ManagementObject
    {
        private readonly string path;

        public ManagementObject(string path)
        {
            this.path = path;
        }

        public Dictionary<string, PropertyData> Properties { get; } = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        public void Get()
        {
            string machineId = File.ReadAllText("/etc/machine-id").Trim().ToUpperInvariant();
            if (path.StartsWith("win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                Properties["ProcessorId"] = new PropertyData(machineId.Substring(0, 16));
            }
            else if (path.StartsWith("win32_logicaldisk", StringComparison.OrdinalIgnoreCase))
            {
                Properties["VolumeSerialNumber"] = new PropertyData(machineId.Substring(16, 8));
            }
        }

        public object GetPropertyValue(string propertyName)
        {
            return Properties[propertyName].Value;
        }
    }

    public class ManagementObjectCollection : List<ManagementObject>
    {
    }

    public class ManagementClass
    {
        private readonly string path;

        public ManagementClass(string path)
        {
            this.path = path;
        }

        public ManagementObjectCollection GetInstances()
        {
            ManagementObject instance = new ManagementObject(path);
            instance.Get();
            return new ManagementObjectCollection { instance };
        }
    }
}
