/*
 * Asks the user for a folder and checks that its drive can take files, keeping the download folder
 * in RegValue.PathDow. DownloadPath reuses the stored folder while DiskReady accepts it and
 * otherwise opens Dialog. Dialog prompts again recursively after an unready or full drive,
 * counting failures in Count across calls until the tenth one resets the count and gives up.
 * DiskReady also creates a missing folder on a ready drive.
 */
using System.IO;
using System.Security.Policy;
using System.Windows.Forms;

namespace Windows_Tool
{
    public class GlobalPaths
    {
        private static volatile GlobalPaths Class;
        private static object SyncObject = new object();

        /// <summary>
        /// Consecutive rejected picks; reset to zero on a good pick and at the tenth failure.
        /// </summary>
        private int Count;

        public static GlobalPaths GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                            Class = new GlobalPaths();
                    }
                }
                return Class;
            }
        }

        public string Dialog(string description)
        {
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog()
            {
                Description = description
            })
            {
                if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
                {
                    string SelectedPath = folderBrowserDialog.SelectedPath;
                    DriveInfo driveInfo = new DriveInfo(SelectedPath);

                    // A drive with zero free space is rejected like one that is not ready.
                    if (driveInfo.IsReady && driveInfo.AvailableFreeSpace != 0)
                    {
                        Count = 0;
                        return SelectedPath;
                    }
                    else
                    {
                        Count++;
                        // The tenth failure in a row ends the prompts with null.
                        if (Count == 10)
                        {
                            Count = 0;
                            ErrorWindow.Show("Пиздец...");
                            return null;
                        }
                        // The first two failures show a general folder error; from the third on,
                        // the message shows the attempt count.
                        ErrorWindow.Show(Count > 2 ? string.Format("{0}: {1}", Lang.GetInstance.Translate("FolderTry"), Count) : Lang.GetInstance.Translate("FolderError"));
                        // Each retry opens a new dialog one call deeper, and its result is passed
                        // straight back.
                        return Dialog(description);
                    }
                }
            }
            // Null when the user cancels.
            return null;
        }

        public bool DiskReady(string path)
        {
            // An empty path counts as ready, so callers test for emptiness themselves.
            if (string.IsNullOrEmpty(path))
                return true;

            DriveInfo driveInfo = new DriveInfo(path);
            bool driveReady = driveInfo.IsReady && driveInfo.AvailableFreeSpace != 0;

            // Length above 3 leaves bare drive roots such as "C:\" alone; a folder that cannot be
            // created makes the path not ready.
            if (driveReady && path.Length > 3 && !Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch
                {
                    return false;
                }
            }
            return driveReady;
        }

        public bool PathReady
        {
            get
            {
                return !string.IsNullOrEmpty(RegValue.GetInstance.PathDow) && DiskReady(RegValue.GetInstance.PathDow);
            }
        }

        public bool DownloadPath()
        {
            if (string.IsNullOrEmpty(RegValue.GetInstance.PathDow) || !DiskReady(RegValue.GetInstance.PathDow))
            {
                string path = Dialog(Lang.GetInstance.Translate("DialogDow"));

                if (string.IsNullOrEmpty(path))
                    return false;

                RegValue.GetInstance.PathDow = path;
            }
            return true;
        }
    }
}
