using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.ServiceProcess;

namespace Windows_Tool
{
    class SystemClass
    {
        private static object SyncObject = new object();
        private static volatile SystemClass Class;
        public static SystemClass GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null) Class = new SystemClass();
                    }
                }

                return Class;
            }
        }
        /// <summary>
        /// Recursive delete; any failure, such as a locked file, is ignored and leaves part of the
        /// tree in place.
        /// </summary>
        public void DirDelete(string path)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    Directory.Delete(path, true);
                }
            }
            catch { }
        }
        public (List<string> files, List<string> dirs) GetFilesDirsName(string path)
        {
            // Paths are returned relative to path; "desktop.ini" files are left out.
            var files = Directory.EnumerateFiles(path, "*", SearchOption.AllDirectories).Where(x => !x.Contains("desktop.ini")).Select(x => x.Replace(path + @"\", ""));
            // Only folders that directly hold a file other than desktop.ini are listed.
            var dirs = Directory.EnumerateDirectories(path, "*", SearchOption.AllDirectories).Where(dir => Directory.EnumerateFiles(dir).Where(x => !x.Contains("desktop.ini")).Count() > 0).Select(x => x.Replace(path + @"\", ""));
            return (files.ToList(), dirs.ToList());
        }
        public bool FileChek(string path)
        {
            if (path == null) return false;

            FileInfo info = new FileInfo(path);

            // False until GlobalPaths reports PathReady; empty files count as absent.
            return GlobalPaths.GetInstance.PathReady && info.Exists && info.Length > 0;
        }
        public bool DirectoryChek(string path)
        {
            return GlobalPaths.GetInstance.PathReady && Directory.Exists(path);
        }
    }
}
