// Stand-in for Windows' service control (System.ServiceProcess), which Mono does not implement.
// Built by stubs/seed into stubs/wmi/System.ServiceProcess.dll and put beside the program, where it
// is loaded before Mono's own. Only what the program calls: a service's Status, "Stopped" when
// HKLM\SYSTEM\CurrentControlSet\Services\<name> Start is 4 (disabled), else "Running", as the WMI
// stand-in answers it.
using System.Reflection;
using Microsoft.Win32;

[assembly: AssemblyVersion("4.0.0.0")]

namespace System.ServiceProcess
{
    public enum ServiceControllerStatus { Stopped = 1, StartPending = 2, StopPending = 3, Running = 4, ContinuePending = 5, PausePending = 6, Paused = 7 }

    public class ServiceController : IDisposable
    {
        readonly string Name;

        public ServiceController(string name) => Name = name;

        public ServiceControllerStatus Status
        {
            get
            {
                using (var key = Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + Name))
                    return (int)(key?.GetValue("Start", 3) ?? 3) == 4 ? ServiceControllerStatus.Stopped : ServiceControllerStatus.Running;
            }
        }

        public void Dispose() { }
    }
}
