using System.Diagnostics;
using System.IO;
using System.Windows.Forms;

namespace Windows_Tool
{
    public class ButtonControl
    {
        private static volatile ButtonControl Class;
        private static object SyncObject = new object();
        public static ButtonControl GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new ButtonControl();
                return Class;
            }
        }

        /// <summary>
        /// Deletes a downloaded installer and turns its button back to Download. A file still in
        /// use stays, and the user is told to close it first.
        /// </summary>
        public void FileDelete(Button button, Button deleteButton, string file)
        {
            try
            {
                SystemFile.GetInstance.FileDelete(file);
            }
            catch
            {
                Notification.Show(Lang.GetInstance.Translate("DeleteProgramStart"));
                return;
            }
            Reset(button, deleteButton);
        }

        /// <summary>
        /// Deletes an unpacked program folder. While exePath runs the folder is left whole, since
        /// a partial delete would break the program.
        /// </summary>
        public void DirectoryDelete(Button button, Button deleteButton, string folder, string exePath)
        {
            if (!string.IsNullOrEmpty(exePath) && Process.GetProcessesByName(Path.GetFileNameWithoutExtension(exePath)).Length > 0)
            {
                Notification.Show(Lang.GetInstance.Translate("DeleteProgramStart"));
                return;
            }
            SystemFile.GetInstance.DirectoryDelete(folder);
            if (!Directory.Exists(folder))
                Reset(button, deleteButton);
        }

        private void Reset(Button button, Button deleteButton)
        {
            button.Text = Lang.GetInstance.Download;
            deleteButton.Visible = false;
        }
    }
}
