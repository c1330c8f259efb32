using System;
using System.Diagnostics;
using System.Linq;
using System.Security.AccessControl;
using System.Security.Principal;
using Microsoft.Win32;
using ProcessPrivileges;
using Windows_Tool.Save;

namespace Windows_Tool
{
    /// <summary>
    /// Access rules of registry keys given by full path ("HKEY_CURRENT_USER\..."). A host whose
    /// registry has no access rules (PlatformNotSupportedException) leaves every key as it is.
    /// </summary>
    public class RegSecurity
    {
        private static volatile RegSecurity Class;
        private static readonly object SyncObject = new object();

        public static RegSecurity GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new RegSecurity();
                return Class;
            }
        }

        private readonly SecurityIdentifier Administrators = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
        private readonly SecurityIdentifier Everyone = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
        private const RegistryRights Write = RegistryRights.SetValue | RegistryRights.CreateSubKey | RegistryRights.Delete;

        /// <summary>
        /// Protection denies writes to the account keys so that Windows keeps the imported values
        /// until it has read them; at the next start of the program those deny rules are removed
        /// again, so the keys follow the user's later changes.
        /// </summary>
        public void Deny()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath.DefaultAccount))
                key?.GetSubKeyNames().Where(name => name.StartsWith("$de$")).ToList().ForEach(name =>
                    Change($@"{key.Name}\{name}\Current", RegistryRights.ChangePermissions | RegistryRights.ReadPermissions, security =>
                        security.RemoveAccessRule(new RegistryAccessRule(Everyone, Write, AccessControlType.Deny))));
        }

        public void Protection(string key) =>
            Change(key, RegistryRights.ChangePermissions | RegistryRights.ReadPermissions, security =>
                security.AddAccessRule(new RegistryAccessRule(Everyone, Write, AccessControlType.Deny)));

        /// <summary>
        /// Takes a system-owned key over for the Administrators so it can be written; id gets the
        /// owner it had.
        /// </summary>
        public void RemoveProtection(string key, ref SecurityIdentifier id)
        {
            SecurityIdentifier owner = null;
            using (new PrivilegeEnabler(Process.GetCurrentProcess(), Privilege.TakeOwnership))
                Change(key, RegistryRights.TakeOwnership | RegistryRights.ReadPermissions, security =>
                {
                    owner = (SecurityIdentifier)security.GetOwner(typeof(SecurityIdentifier));
                    security.SetOwner(Administrators);
                });
            Change(key, RegistryRights.ChangePermissions | RegistryRights.ReadPermissions, security =>
                security.AddAccessRule(new RegistryAccessRule(Administrators, RegistryRights.FullControl, AccessControlType.Allow)));
            id = owner;
        }

        public void ReturnProtection(string key, SecurityIdentifier id)
        {
            if (id == null) return;
            using (new PrivilegeEnabler(Process.GetCurrentProcess(), Privilege.Restore))
                Change(key, RegistryRights.ChangePermissions | RegistryRights.TakeOwnership | RegistryRights.ReadPermissions, security =>
                {
                    security.RemoveAccessRule(new RegistryAccessRule(Administrators, RegistryRights.FullControl, AccessControlType.Allow));
                    security.SetOwner(id);
                });
        }

        /// <summary>
        /// A missing key is left alone.
        /// </summary>
        private void Change(string key, RegistryRights rights, Action<RegistrySecurity> change)
        {
            string hive = key.Remove(key.IndexOf('\\'));
            RegistryKey root = hive == Registry.LocalMachine.Name ? Registry.LocalMachine : hive == Registry.Users.Name ? Registry.Users : Registry.CurrentUser;
            try
            {
                using (RegistryKey regKey = root.OpenSubKey(key.Substring(hive.Length + 1), RegistryKeyPermissionCheck.ReadWriteSubTree, rights))
                {
                    if (regKey == null) return;
                    RegistrySecurity security = regKey.GetAccessControl();
                    change(security);
                    regKey.SetAccessControl(security);
                }
            }
            catch (PlatformNotSupportedException) { }
        }
    }
}
