/*
 * Builds filtered listings of one folder's direct contents. Directories returns its subfolders and
 * Files returns its files, each minus any entry whose name contains a string from a fixed
 * exclusion list. Matching is by case-sensitive substring, so an entry is dropped if a list item
 * occurs anywhere in its name. Files adds more exclusions when Global.System is 8 or 11.
 */
namespace Windows
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;

    class Selection
    { 
        #region прямые
        public static List<DirectoryInfo> Directories(string path)
        {
            List<DirectoryInfo> directories = new System.IO.DirectoryInfo(path).GetDirectories().ToList();
            List<string> ignored = new List<string>() { 
                "Accessibility",
                "Administrative Tools",
                "Accessories",
                "Maintenance",
                "System Tools",
                "Windows PowerShell",
                "Embedded Lockdown Manager"
            };

            // A Startup folder is kept only if it holds a file other than desktop.ini. Both
            // spellings are listed because the name match below is case-sensitive.
            new List<string>() { "Startup", "StartUp" }.ForEach(x => {

                if (!Directory.Exists(path + "\\" + x) || Directory.GetFiles(path + "\\" + x).Where(file => !file.EndsWith("desktop.ini")).Count() == 0)
                    ignored.Add(x); 
            });

            // Because this is a substring match, "System Tools" would also remove a subfolder
            // named "System Tools Extra".
            ignored.ForEach(x => directories.RemoveAll(dir => dir.Name.Contains(x)));

            return directories;
        }
        #endregion

        #region прямые файлы
        public static List<FileInfo> Files(string path)
        {
            List<FileInfo> files = new System.IO.DirectoryInfo(path).GetFiles().ToList();
            List<string> items = new List<string> {
                "desktop.ini",
                "OneDrive.lnk",
                "Microsoft Edge.lnk",
                "Window Switcher.lnk",
                "Immersive Control Panel.lnk",
                "PC Health Check.lnk",
                "Windows Media Player.lnk",
                "Internet Explorer.lnk",
                "Pictures.lnk",
                "Documents.lnk",
                "Camera.lnk",
                "PhotosApp.lnk",
                "Search.lnk",
                "Windows Store.lnk",
                "FileManager.lnk",
                "Desktop.lnk"
            };

            if (Global.System == 8 || Global.System == 11)
                items.AddRange(new List<string> {
                    "Administrative Tools.lnk",
                    "File Explorer.lnk",
                    "Microsoft Edge.lnk",
                });

            items.ForEach(x => files.RemoveAll(file => file.Name.Contains(x)));

            return files;
        }
        #endregion
    }
}
