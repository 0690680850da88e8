// STAND-IN for System.Management (WMI on the managed computers), which these machines cannot have:
// Mono's own assembly throws NotImplementedException for ManagementClass.GetInstances(). This one holds
// only the members that the console calls and answers the class Win32_Share of a stand-in computer:
// the computers are folders under the setting SK_COMPUTERS (an environment variable), and a computer's
// shares are the lines "NAME<tab>PATH[<tab>DESCRIPTION]" of its file shares.txt. A computer with no folder
// answers as an unreachable one does.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;

namespace System.Management
{
    public class ManagementClass
    {
        private readonly string computer;
        private readonly string className;

        /// <summary>A class path: \\COMPUTER\root\cimv2:CLASS</summary>
        public ManagementClass(string path)
        {
            string[] parts = path.TrimStart('\\').Split(new[] { '\\' }, 2);
            computer = parts[0];
            className = path.Substring(path.LastIndexOf(':') + 1);
        }

        public ManagementObjectCollection GetInstances()
        {
            string folder = Path.Combine(Environment.GetEnvironmentVariable("SK_COMPUTERS") ?? "", computer);
            if (computer.Length == 0 || !Directory.Exists(folder))
                throw new COMException("The RPC server is unavailable. (Exception from HRESULT: 0x800706BA)", unchecked((int)0x800706BA));
            if (!className.Equals("Win32_Share", StringComparison.OrdinalIgnoreCase))
                throw new ManagementException("Invalid class");
            var objects = new List<ManagementObject>();
            string file = Path.Combine(folder, "shares.txt");
            if (File.Exists(file))
            {
                foreach (string line in File.ReadAllLines(file))
                {
                    if (line.Trim().Length == 0) continue;
                    string[] fields = line.Split('\t');
                    var share = new ManagementObject();
                    share.Properties.Set("Name", fields[0]);
                    share.Properties.Set("Path", fields.Length > 1 ? fields[1] : "");
                    objects.Add(share);
                }
            }
            return new ManagementObjectCollection(objects);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> objects;
        internal ManagementObjectCollection(List<ManagementObject> objects) { this.objects = objects; }

        public int Count { get { return objects.Count; } }

        public IEnumerator GetEnumerator() { return objects.GetEnumerator(); }
    }

    public class ManagementObject
    {
        public ManagementObject() { Properties = new PropertyDataCollection(); }

        public PropertyDataCollection Properties { get; private set; }
    }

    public class PropertyDataCollection
    {
        private readonly Dictionary<string, PropertyData> properties = new Dictionary<string, PropertyData>(StringComparer.OrdinalIgnoreCase);

        internal void Set(string name, object value) { properties[name] = new PropertyData(name, value); }

        public PropertyData this[string propertyName]
        {
            get
            {
                PropertyData data;
                if (!properties.TryGetValue(propertyName, out data)) throw new ManagementException("Not found");
                return data;
            }
        }
    }

    public class PropertyData
    {
        internal PropertyData(string name, object value) { Name = name; Value = value; }

        public string Name { get; private set; }
        public object Value { get; set; }
    }

    public class ManagementException : SystemException
    {
        public ManagementException(string message) : base(message) { }
    }
}
