// Stand-in for Windows' WMI (System.Management), which Mono does not implement. Built by
// stubs/seed into stubs/wmi/System.Management.dll and put beside the program, where it is loaded
// before Mono's own. Only the classes and members the program calls are here, answered from Mono's
// registry as Windows keeps the same facts:
// - Win32_UserAccount: the accounts of HKLM\...\ProfileList, the account name being the last part
//   of a profile's ProfileImagePath; property "sid".
// - Win32_Service: property "state" ("Stopped" when HKLM\SYSTEM\CurrentControlSet\Services\<name>
//   Start is 4, disabled, else "Running"); methods changestartmode (writes Start) and startservice.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Microsoft.Win32;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.Management
{
    public class ManagementBaseObject : IDisposable
    {
        protected readonly Dictionary<string, object> Properties = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public virtual object this[string name] { get => Properties.TryGetValue(name, out object value) ? value : null; set => Properties[name] = value; }
        public void Dispose() { }
    }

    public class ManagementObject : ManagementBaseObject
    {
        const string Services = @"SYSTEM\CurrentControlSet\Services\";
        readonly string Service;
        static readonly string[] StartModes = { "boot", "system", "automatic", "manual", "disabled" };

        internal ManagementObject(Dictionary<string, object> properties) { foreach (var p in properties) Properties[p.Key] = p.Value; }

        public ManagementObject(string path) => Service = Regex.Match(path, @"win32_service\.name='(.*)'", RegexOptions.IgnoreCase).Groups[1].Value;

        public override object this[string name]
        {
            get
            {
                if (Service == null) return base[name];
                using (var key = Registry.LocalMachine.OpenSubKey(Services + Service))
                    return name.Equals("state", StringComparison.OrdinalIgnoreCase) ? ((int)(key?.GetValue("Start", 3) ?? 3) == 4 ? "Stopped" : "Running") : null;
            }
        }

        public ManagementBaseObject GetMethodParameters(string method) => new ManagementBaseObject();

        public ManagementBaseObject InvokeMethod(string method, ManagementBaseObject inParams, InvokeMethodOptions options)
        {
            if (method.Equals("changestartmode", StringComparison.OrdinalIgnoreCase))
                using (var key = Registry.LocalMachine.CreateSubKey(Services + Service))
                    key.SetValue("Start", Array.IndexOf(StartModes, ((string)inParams["startmode"]).ToLowerInvariant()));
            return new ManagementBaseObject();
        }

        /// <summary>
        /// startservice: a service that may start (not disabled) counts as running.
        /// </summary>
        public object InvokeMethod(string method, object[] args) => 0;
    }

    public class InvokeMethodOptions { }

    public class ManagementObjectCollection : IEnumerable
    {
        readonly List<ManagementObject> Items;
        internal ManagementObjectCollection(List<ManagementObject> items) => Items = items;
        public IEnumerator GetEnumerator() => Items.GetEnumerator();
    }

    public class ManagementObjectSearcher : IDisposable
    {
        const string ProfileList = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\ProfileList";
        readonly string Query;

        public ManagementObjectSearcher(string query) => Query = query;

        public ManagementObjectCollection Get()
        {
            var match = Regex.Match(Query, @"from\s+Win32_UserAccount\s+where\s+name\s*=\s*'((?:\\.|[^'])*)'", RegexOptions.IgnoreCase);
            if (!match.Success) throw new ManagementException("Not supported by this stand-in: " + Query);
            string name = Regex.Unescape(match.Groups[1].Value);
            var found = new List<ManagementObject>();
            using (var list = Registry.LocalMachine.OpenSubKey(ProfileList))
                foreach (string sid in list?.GetSubKeyNames() ?? new string[0])
                    using (var profile = list.OpenSubKey(sid))
                        if (((string)profile.GetValue("ProfileImagePath", "")).Split('\\', '/').Last().Equals(name, StringComparison.OrdinalIgnoreCase))
                            found.Add(new ManagementObject(new Dictionary<string, object> { { "name", name }, { "sid", (string)profile.GetValue("Sid", sid) } }));
            return new ManagementObjectCollection(found);
        }

        public void Dispose() { }
    }

    public class ManagementException : Exception
    {
        public ManagementException(string message) : base(message) { }
    }
}
