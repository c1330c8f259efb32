/*
 * Singleton that, when Check is called, reads the CurrentVersion registry key to set Now to the
 * Windows release and New10 for late Windows 10 builds. Windows 11 also reports "Windows 10" in
 * ProductName, so build 22000 and above is taken as 11. Until Check runs, Now is 0, which matches
 * no Release member. If no name matches, Now keeps its previous value.
 */
using Microsoft.Win32;
using System;

namespace Windows_Tool
{
    class Windows
    {
        static volatile Windows Class;
        private static readonly object SyncObject = new object();
        public static Windows GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Windows();
                return Class;
            }
        }

        public enum Release : int
        {
            _7 = 7,
            _8 = 8,
            _10 = 10,
            _11 = 11,
        }
        public Release Now;
        public bool New10;

        public void Check()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                string productName = (string)key.GetValue("ProductName");
                if (productName.Contains("Windows 7"))
                    Now = Release._7;
                else if (productName.Contains("Windows 8"))
                    Now = Release._8;
                else if (productName.Contains("Windows 10"))
                {
                    // CurrentBuild is stored as a string, so it is converted rather than cast.
                    int currentBuild = Convert.ToInt32(key.GetValue("CurrentBuild"));
                    if (currentBuild >= 22000)
                        Now = Release._11;
                    else
                    {
                        Now = Release._10;
                        // New10 is set only on build 19045 or later with an update revision (UBR)
                        // of at least 5131, and is never reset to false here.
                        if (currentBuild >= 19045)
                        {
                            // UBR is unboxed straight to int, so a missing value throws instead of
                            // defaulting.
                            int ubr = (int)key.GetValue("UBR");
                            if (ubr >= 5131)
                                New10 = true;
                        }
                    }
                }
            }
        }
    }
}
