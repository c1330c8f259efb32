/*
 * Keeps the tool's settings as named values on one registry key, BasicKey, which must be assigned
 * before any property is read or written. GetInstance hands out one shared instance. Path settings
 * are cast straight from the stored value and are null when absent. Flags are stored by SetValue
 * as the text "True" or "False", and only Language keeps a cached copy.
 */
using Microsoft.Win32;
using System.Globalization;

namespace Windows_Tool
{
    class Reg
    {
        private static object SyncObject = new object();
        private static volatile Reg Class;
        public static Reg GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        // Tested again under the lock so that threads racing past the first test
                        // still create one instance; volatile lets other threads see the finished
                        // assignment.
                        if (Class == null) Class = new Reg();
                    }
                }

                return Class;
            }
        }

        public RegistryKey BasicKey;
        public string PathDow
        {
            get
            {
                return (string)BasicKey.GetValue("PathDownload");
            }
            set
            {
                BasicKey.SetValue("PathDownload", value);
            }
        }
        public string PathBackup
        {
            get
            {
                return (string)BasicKey.GetValue("PathBackup");
            }
            set
            {
                BasicKey.SetValue("PathBackup", value);
            }
        }
        public bool DarkTheme
        {
            get
            {
                // SetValue stores a bool as its text, so true reads back as "True"; a missing
                // value or any other text gives false.
                if (BasicKey.GetValue("DarkTheme") is string check && check == "True") return true;
                return false;
            }
            set
            {
                BasicKey.SetValue("DarkTheme", value);
            }
        }
        public bool CheckUpdate
        {
            get
            {
                if (BasicKey.GetValue("CheckUpdate") is string check && check == "True") return true;
                return false;
            }
            set
            {
                BasicKey.SetValue("CheckUpdate", value);
            }
        }
        private string _Language;
        public string Language
        {
            get
            {
                // Read once: the stored language, or the current culture name such as "en-US" when
                // none is stored. Later reads return the cache even if the registry value changes.
                return _Language ?? (_Language = (string)BasicKey.GetValue("Language") ?? CultureInfo.CurrentCulture.Name);
            }
            set
            {
                BasicKey.SetValue("Language", value);
                _Language = value;
            }
        }
        public bool AutoStart
        {
            get
            {
                if (BasicKey.GetValue("AutoStart") is string check && check == "True") return true;
                return false;
            }
            set
            {
                BasicKey.SetValue("AutoStart", value);
            }
        }

        /// <summary>
        /// True while the value is absent, whatever it would hold; KillExplorer follows the same
        /// rule.
        /// </summary>
        public bool NotOneMonitor => BasicKey.GetValue("NotOneMonitor") == null;

        public bool KillExplorer => BasicKey.GetValue("KillExplorer") == null;

        public bool KeyCheckNull(string path)
        {
            // Only tests that the HKEY_LOCAL_MACHINE subkey exists; the opened key is disposed at
            // once.
            using (RegistryKey rKey = Registry.LocalMachine.OpenSubKey(path))
            {
                return rKey != null;
            }
        }
    }
}
