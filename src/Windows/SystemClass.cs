/*
 * Copies and deletes files and folders given as plain paths joined with a backslash. The copy
 * methods create the target folder and overwrite existing files. They catch any exception by
 * showing its message in a message box, which stops the copy at the failing file and leaves the
 * earlier copies in place. The list-based CopyDirectory calls the flag-based one for each folder
 * it copies.
 */
namespace Windows
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Windows.Forms;

    class SystemClass
    {

        #region скопировать папку со всем содержимым
        /// <summary>
        /// Copies at most two levels: path's own files when copyFiles is set, then the direct files
        /// of each subfolder. Deeper folders are not visited. Nothing is created, not even newpath,
        /// when path is missing or empty.
        /// </summary>
        public static void CopyDirectory(string path, string newpath, bool copyFiles)
        {
            try
            {
                if (Directory.Exists(path))
                {
                    if (Directory.GetDirectories(path).Length > 0 || Directory.GetFiles(path).Length > 0)
                    {
                        Directory.CreateDirectory(newpath);

                        if (copyFiles)
                            foreach (FileInfo file in new DirectoryInfo(path).GetFiles())
                                if (file.Attributes != (FileAttributes.Hidden | FileAttributes.System | FileAttributes.Archive))
                                    file.CopyTo(newpath + "\\" + file.Name, true);
                        // переходим в следующую папку
                        foreach (DirectoryInfo dir in new DirectoryInfo(path).GetDirectories())
                        {
                            // A subfolder that holds only further folders and no files of its own
                            // is skipped, as is any folder named BackupSettings.
                            if (dir.GetFiles().Length > 0 && dir.Name != "BackupSettings")
                            {
                                Directory.CreateDirectory(newpath + "\\" + dir.Name);

                                foreach (FileInfo file in dir.GetFiles())
                                    if (file.Attributes != (FileAttributes.Hidden | FileAttributes.System | FileAttributes.Archive))
                                        file.CopyTo(newpath + "\\" + dir.Name + "\\" + file.Name, true);
                            }
                        }
                    }

                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        #region скопировать определенные папки со всем содержимым
        public static void CopyDirectory(string path, string newpath, List<System.IO.DirectoryInfo> list)
        {
            try
            {
                if (Directory.Exists(path) && list.Count > 0)
                {
                    foreach (DirectoryInfo dir in list)
                        if (Directory.GetFiles(path + "\\" + dir.Name, "*", SearchOption.AllDirectories).Length > 0)
                        {
                            Directory.CreateDirectory(newpath + "\\" + dir.Name);

                            foreach (FileInfo file in new DirectoryInfo(path + "\\" + dir.Name).GetFiles())
                                file.CopyTo(newpath + "\\" + dir.Name + "\\" + file.Name, true);

                            // The nested call copies this folder's direct files a second time,
                            // overwriting the copies just made. It then adds the subfolders that
                            // hold files.
                            CopyDirectory($"{path}\\{dir}", $"{newpath}\\{dir}", true);
                        }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        #region скопировать только файлы
        public static void CopyFiles(string path, string newpath)
        {
            try
            {
                if (Directory.Exists(path) && Directory.GetFiles(path).Length > 0)
                {
                    Directory.CreateDirectory(newpath);

                    foreach (string file in Directory.GetFiles(path))
                        File.Copy(file, newpath + "\\" + Path.GetFileName(file), true);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        #region скопировать определенные файлы
        public static void CopyFiles(string path, string newpath, List<string> list)
        {
            try
            {
                if (Directory.Exists(path) && list.Count > 0)
                {
                    Directory.CreateDirectory(newpath);

                    // Names are relative to path. A missing file throws and leaves the files
                    // before it already copied.
                    foreach (string file in list)
                        File.Copy(path + "\\" + file, newpath + "\\" + file, true);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        public static void CopyFiles(string path, string newpath, List<FileInfo> list)
        {
            try
            {
                if (Directory.Exists(path) && list.Count > 0)
                {
                    Directory.CreateDirectory(newpath);

                    foreach (FileInfo file in list)
                        File.Copy($"{path}\\{file}", $"{newpath}\\{file}", true);
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        #region скопировать файл
        /// <summary>
        /// Neither creates the target folder nor catches anything, so a missing target folder fails
        /// at the caller.
        /// </summary>
        public static void CopyFile(string path, string newpath) { if (File.Exists(path)) File.Copy(path, newpath, true); }
        #endregion

        #region скопитовать файлы по их типу
        /// <summary>
        /// extension is given without the dot. A non-empty newExtension replaces it, for example
        /// extension "txt" and newExtension "bak" turn a.txt into a.bak.
        /// </summary>
        public static void Copy(string path, string newpath, string extension, string newExtension = "")
        {
            try
            {
                // Any file counts here, not only ones with the extension, so newpath may be
                // created and left empty.
                if (Directory.Exists(path) && Directory.GetFiles(path).Length > 0)
                {
                    Directory.CreateDirectory(newpath);

                    foreach (var file in Directory.GetFiles(path, "*." + extension))
                    {
                        // The parenthesis closes before newExtension is appended. With an empty
                        // newExtension, an empty string is appended and the name stays as found,
                        // so a.txt stays a.txt.
                        File.Copy(file, newpath + "\\" + (newExtension == "" ? Path.GetFileName(file) : Path.GetFileNameWithoutExtension(file) + ".") + newExtension, true);
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }
        #endregion

        #region удалить папку полностью
        public static void DirectoryDelete(string path)
        {
            // The delete is recursive and any failure is swallowed, so part of the tree may
            // remain.
            if (Directory.Exists(path)) try { Directory.Delete(path, true); } catch { }
        }
        #endregion

        #region удалить файл
        public static void FileDelete(string path) { if (File.Exists(path)) File.Delete(path); }
        #endregion
    }
}
