using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.ServiceProcess;
using System.Threading.Tasks;
using Windows_Tool.Save;

namespace Windows_Tool
{
    class SystemFile
    {
        private static object SyncObject = new object();
        private static volatile SystemFile Class;
        public static SystemFile GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null) Class = new SystemFile();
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
        public bool FileCheck(string path)
        {
            if (path == null) return false;

            FileInfo info = new FileInfo(path);

            // False until GlobalPaths reports PathReady; empty files count as absent.
            return GlobalPaths.GetInstance.PathReady && info.Exists && info.Length > 0;
        }
        public bool DirectoryCheck(string path)
        {
            return GlobalPaths.GetInstance.PathReady && Directory.Exists(path);
        }
        public void DirectoryDelete(string path) => DirDelete(path);
        /// <summary>
        /// A locked file throws to the caller.
        /// </summary>
        public void FileDelete(string path) { if (File.Exists(path)) File.Delete(path); }
        /// <summary>
        /// Copies file into destDir, creating it and overwriting a file of the same name. Returns
        /// true when the file was copied; a missing source gives false.
        /// </summary>
        public async Task<bool> CopyFile(string file, string destDir)
        {
            if (!File.Exists(file)) return false;
            return await Copy(new List<(string, string)> { (file, destDir + "\\" + Path.GetFileName(file)) }, true);
        }
        public Task<bool> CopyFiles(string srcDir, string dstDir, bool overwrite) => CopyAllFiles(srcDir, dstDir, overwrite);
        /// <summary>
        /// files are full paths under src, as GetAllFiles gives them; each keeps its place
        /// relative to src under dst.
        /// </summary>
        public Task<bool> CopyAllFiles(string src, string dst, List<string> files)
        {
            return Copy(files.Select(x => (x, dst + x.Substring(src.Length))).ToList(), true);
        }
        /// <summary>
        /// Copies the whole tree of src except files named in excludeNames. Returns true when at
        /// least one file was copied.
        /// </summary>
        public Task<bool> CopyAllFiles(string src, string dst, bool overwrite, List<string> excludeNames = null)
        {
            if (!Directory.Exists(src)) return Task.FromResult(false);
            return Copy(Directory.GetFiles(src, "*", SearchOption.AllDirectories)
                .Where(x => excludeNames == null || !excludeNames.Contains(Path.GetFileName(x), StringComparer.OrdinalIgnoreCase))
                .Select(x => (x, dst + x.Substring(src.Length))).ToList(), overwrite);
        }
        /// <summary>
        /// Files that fail are listed together in one window after the rest are copied.
        /// </summary>
        private async Task<bool> Copy(List<(string from, string to)> files, bool overwrite)
        {
            int count = 0;
            List<string> errors = new List<string>();
            await Task.Run(() => files.ForEach(file =>
            {
                try
                {
                    if (!overwrite && File.Exists(file.to)) return;
                    Directory.CreateDirectory(file.to.Remove(Math.Max(file.to.LastIndexOf('\\'), file.to.LastIndexOf('/'))));
                    File.Copy(file.from, file.to, true);
                    count++;
                }
                catch { errors.Add(file.from); }
            }));
            if (errors.Count > 0)
                ErrorWindow.Show(Lang.GetInstance.Translate("ErrorCopyFiles") + ":" + Environment.NewLine + string.Join(Environment.NewLine, errors));
            return count > 0;
        }
        /// <summary>
        /// Lists the files under dir. Symbolic links and junctions are not followed: each is
        /// recorded in symbolics with its target instead.
        /// </summary>
        public List<string> GetAllFiles(string dir, ref List<Symbolic> symbolics)
        {
            List<string> files = new List<string>();
            if (!Directory.Exists(dir)) return files;
            foreach (string path in Directory.GetFileSystemEntries(dir))
            {
                FileAttributes attributes = File.GetAttributes(path);
                bool directory = attributes.HasFlag(FileAttributes.Directory);
                if (attributes.HasFlag(FileAttributes.ReparsePoint))
                    symbolics.Add(new Symbolic { Link = path, Target = Target(path), Directory = directory });
                else if (directory)
                    files.AddRange(GetAllFiles(path, ref symbolics));
                else
                    files.Add(path);
            }
            return files;
        }
        private string Target(string path)
        {
            // Backup semantics lets a folder be opened; the final path is the one the link leads to.
            using (var handle = CreateFile(path, 0, 7, IntPtr.Zero, 3, 0x02000000, IntPtr.Zero))
            {
                var target = new System.Text.StringBuilder(1024);
                GetFinalPathNameByHandle(handle, target, target.Capacity, 0);
                string line = target.ToString();
                return line.StartsWith(@"\\?\UNC\") ? @"\\" + line.Substring(8) : line.StartsWith(@"\\?\") ? line.Substring(4) : line;
            }
        }
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern Microsoft.Win32.SafeHandles.SafeFileHandle CreateFile(string name, uint access, uint share, IntPtr security, uint creation, uint flags, IntPtr template);
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode, SetLastError = true)]
        private static extern int GetFinalPathNameByHandle(Microsoft.Win32.SafeHandles.SafeFileHandle handle, System.Text.StringBuilder path, int length, int flags);
    }
}
