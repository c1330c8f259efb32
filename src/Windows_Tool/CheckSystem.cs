/*
 * Works out which Windows release is running and keeps it in one lazily created shared instance.
 * Check reads ProductName from HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion and matches
 * substrings in order. It also reads CurrentBuild to tell 10 from 11. Now holds the result only
 * after Check has run, and a product name that matches none of the cases leaves Now unchanged.
 */
using Microsoft.Win32;

using System;
using System.Management;
using System.ServiceProcess;

namespace Windows_Tool
{
    internal class CheckSystem
    {
        /// <summary>
        /// Volatile, so a thread that skips the lock still sees a fully published instance.
        /// </summary>
        static volatile CheckSystem Class;
        static object SyncObject = new object();
        public static CheckSystem GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject) { if (Class == null) { Class = new CheckSystem(); } }
                return Class;
            }
        }

        public Windows Now;

        public void Check()
        {
            using (RegistryKey Key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                string Product = Key?.GetValue("ProductName").ToString();
                if (Product.Contains("Windows 7"))
                {
                    Now = Windows._7;
                }
                else if (Product.Contains("Windows 8"))
                {
                    Now = Windows._8;
                }
                else if (Product.Contains("Windows 10"))
                {
                    // A "Windows 10" product name with CurrentBuild 22621 gives _11, while 19045
                    // gives _10.
                    if (Convert.ToInt32(Key.GetValue("CurrentBuild")) >= 22000)
                    {
                        Now = Windows._11;
                    }
                    else
                    {
                        Now = Windows._10;
                    }
                }
            }
        }

        public enum Windows
        {
            _7 = 7,
            _8 = 8,
            _10 = 10,
            _11 = 11
        };
    }
}
