/*
 * Stand-in for the ProcessPrivileges library (not served on NuGet): enables the named privileges
 * in a process token for the life of a using block (advapi32 OpenProcessToken,
 * LookupPrivilegeValue, AdjustTokenPrivileges). Where advapi32 is absent (Mono), it does nothing.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;

namespace ProcessPrivileges
{
    public enum Privilege
    {
        Restore,
        TakeOwnership
    }

    public sealed class PrivilegeEnabler : IDisposable
    {
        private const uint TOKEN_ADJUST_PRIVILEGES = 0x20, TOKEN_QUERY = 0x8, SE_PRIVILEGE_ENABLED = 2;

        [StructLayout(LayoutKind.Sequential)]
        private struct TOKEN_PRIVILEGES
        {
            public uint PrivilegeCount;
            public long Luid;
            public uint Attributes;
        }

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool OpenProcessToken(IntPtr process, uint access, out IntPtr token);

        [DllImport("advapi32.dll", SetLastError = true, CharSet = CharSet.Unicode)]
        private static extern bool LookupPrivilegeValue(string system, string name, out long luid);

        [DllImport("advapi32.dll", SetLastError = true)]
        private static extern bool AdjustTokenPrivileges(IntPtr token, bool disableAll, ref TOKEN_PRIVILEGES state, int length, IntPtr previous, IntPtr returnLength);

        [DllImport("kernel32.dll")]
        private static extern bool CloseHandle(IntPtr handle);

        private readonly Process process;
        private readonly Privilege[] privileges;

        public PrivilegeEnabler(Process process, params Privilege[] privileges)
        {
            this.process = process;
            this.privileges = privileges;
            Adjust(SE_PRIVILEGE_ENABLED);
        }

        /// <summary>
        /// Dispose disables every listed privilege, even one that was already enabled before
        /// construction; the library itself puts back only the privileges it changed.
        /// </summary>
        public void Dispose() => Adjust(0);

        private void Adjust(uint attributes)
        {
            try
            {
                // Any failure here is silent, where the library throws.
                if (!OpenProcessToken(process.Handle, TOKEN_ADJUST_PRIVILEGES | TOKEN_QUERY, out IntPtr token)) return;
                foreach (Privilege privilege in privileges)
                {
                    if (!LookupPrivilegeValue(null, "Se" + privilege + "Privilege", out long luid)) continue;
                    TOKEN_PRIVILEGES state = new TOKEN_PRIVILEGES { PrivilegeCount = 1, Luid = luid, Attributes = attributes };
                    AdjustTokenPrivileges(token, false, ref state, 0, IntPtr.Zero, IntPtr.Zero);
                }
                CloseHandle(token);
            }
            catch (DllNotFoundException) { }
            catch (EntryPointNotFoundException) { }
        }
    }
}
