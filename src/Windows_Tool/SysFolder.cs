/*
 * Gives the current user's desktop, local and roaming application data and profile folders, the
 * System32 folder and the folder holding user profiles. Each path is read again on every access;
 * one shared instance is created lazily under a lock.
 */
using System;
using System.IO;

namespace Windows_Tool
{
    /// <summary>
    /// The user's and the system's folders, as Windows gives them to the process.
    /// </summary>
    class SysFolder
    {
        private static volatile SysFolder Class;
        private static readonly object SyncObject = new object();
        public static SysFolder GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new SysFolder();
                return Class;
            }
        }

        public string Desktop => Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
        public string Local => Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
        public string Roaming => Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        public string UserProfile => Environment.GetFolderPath(Environment.SpecialFolder.UserProfile);
        /// <summary>
        /// Built from the SystemRoot environment variable rather than a special folder.
        /// </summary>
        public string System32 => Environment.GetEnvironmentVariable("SystemRoot") + "\\System32";
        /// <summary>
        /// The parent of the profile folder, e.g. C:\Users\name gives C:\Users.
        /// </summary>
        public string Users => Path.GetDirectoryName(UserProfile);
    }
}
