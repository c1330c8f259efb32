/*
 * Backs up and restores the Start menu and a large set of system settings, and restores an account
 * picture. StartExport clears the backup's Start folder, copies both Start menu folders into it,
 * adds the Windows 11 start file or the older tile and cache keys, and, when the
 * RegPath.StartIsBack key exists, that key's values and pinned shortcuts; the registry lists go
 * into Start_. StartImport copies the same files back and imports the lists held by Save.Start.
 * SystemExport reads every triple of SystemKeys into System_, and SystemImport writes Save.System
 * back. The export and import methods catch any exception, show it in ErrorWindow and return
 * false.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;
using ProcessPrivileges;

namespace Windows_Tool.Save
{
    public partial class Saves
    {
        /// <summary>
        /// The install folder of StartIsBack, ending with a backslash.
        /// </summary>
        public string PathStartIsBack() => _pathStartIsBack ?? (_pathStartIsBack = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFilesX86) + "\\StartIsBack\\");

        /// <summary>
        /// The machine-wide application data folder; StartFolders joins Programs to it to get the
        /// shared Start menu folder.
        /// </summary>
        private string PathData => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// The user's and the shared Start menu folders, each with its folder name in the backup.
        /// </summary>
        private List<(string path, string save)> StartFolders => new List<(string, string)>
        {
            (SysFolder.GetInstance.Roaming + "\\" + Programs, UserPC),
            (PathData + "\\" + Programs, DataSave)
        };

        /// <summary>
        /// Returns true when at least one file was copied or at least one registry value was read;
        /// each copy result is OR-ed into files, so one successful copy keeps it true.
        /// </summary>
        public async Task<bool> StartExport()
        {
            try
            {
                // The old backup folder is cleared first so files deleted since the last export do
                // not stay in it; the catch clears it again so a failed export leaves no partial
                // folder.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Start);
                List<Reg> listRegs = new List<Reg>();
                List<RegId> listRegId = new List<RegId>();
                bool files = false;
                // Each Start folder goes into its own backup subfolder (UserPC or DataSave),
                // leaving out Desktop_ini files.
                foreach ((string path, string save) in StartFolders)
                    files |= await SystemFile.GetInstance.CopyAllFiles(path, PathSave + "\\" + Start + "\\" + save, overwrite: true, new List<string> { Desktop_ini });
                // On Windows 11 the pinned layout is the StartBin file in the local LocalState
                // folder, copied to the root of the backup's Start folder next to its registry
                // values.
                if (Windows.GetInstance.Now == Windows.Release._11)
                {
                    files |= await SystemFile.GetInstance.CopyFile(SysFolder.GetInstance.Local + "\\" + LocalState + "\\" + StartBin, PathSave + "\\" + Start);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.Advanced, RegValues.GetInstance.StartAdvancedWin11, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Start, RegValues.GetInstance.StartWin11, ref listRegs);
                }
                else
                {
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.Advanced, RegValues.GetInstance.StartAdvanced, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.ContentDeliveryManager, RegValues.GetInstance.ContentDMStart, ref listRegs);
                    // The tile layout and the Start properties are kept in the account's cache keys.
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.StartTilegrid, RegValues.GetInstance.Current, ref listRegId);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.WindowsData, RegValues.GetInstance.Current, ref listRegId);
                }
                // The add-on's settings are exported only when its key exists, together with its
                // Advanced values, StartPage2, StuckRectsLegacy and its pinned Start menu
                // shortcuts under the quick launch folder.
                if (Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.StartIsBack) != null)
                {
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.StartIsBack, RegValues.GetInstance.StartIsBack, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.Advanced, RegValues.GetInstance.StartIsBackAdvanced, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.StartPage2, RegValues.GetInstance.StartPage2, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.Explorer + "\\StuckRectsLegacy", RegValues.GetInstance.StuckRectsLegacy, ref listRegs);
                    files |= await SystemFile.GetInstance.CopyAllFiles(PathQuickLaunch + "\\" + UserPinned + "\\StartMenu", PathSave + "\\" + Start + "\\" + UserPinned, overwrite: true);
                }
                // Only the two registry lists are kept in Start_; the files already sit under
                // PathSave.
                Start_ = new Start
                {
                    ListRegs = listRegs,
                    ListRegId = listRegId
                };
                // Both lists are checked, because on Windows 11 listRegId stays empty and before
                // it the cache keys may hold all the values.
                return files || listRegs.Count > 0 || listRegId.Count > 0;
            }
            catch (Exception ex)
            {
                // Removes whatever part of the backup was already copied before the failure.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Start);
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameStart) + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Restores from Save.Start and the Start folder under PathSave; StartExport fills Start_,
        /// so the two need not refer to the same object.
        /// </summary>
        public async Task<bool> StartImport()
        {
            try
            {
                bool files = false;
                foreach ((string path, string save) in StartFolders)
                    files |= await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + Start + "\\" + save, path, overwrite: true);
                // The StartBin file is copied back only on Windows 11, where StartExport saved it.
                if (Windows.GetInstance.Now == Windows.Release._11)
                    files |= await SystemFile.GetInstance.CopyFile(PathSave + "\\" + Start + "\\" + StartBin, SysFolder.GetInstance.Local + "\\" + LocalState);
                // The pinned shortcuts are copied back whether or not the add-on's key exists on
                // this machine.
                files |= await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + Start + "\\" + UserPinned, PathQuickLaunch + "\\" + UserPinned + "\\StartMenu", overwrite: true);
                // The non-short-circuit | makes both Import calls run even when files is already
                // true.
                return files | RegEdit.GetInstance.Import(Save.Start.ListRegs) | RegEdit.GetInstance.Import(Save.Start.ListRegId);
            }
            catch (Exception ex)
            {
                // No rollback: files and values written before the exception stay in place.
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameStart) + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Files in the Start menu folders that the backup does not hold, for folders the backup
        /// has.
        /// </summary>
        public List<string> StartNewFiles() => StartFolders
            .Where(x => Directory.Exists(x.path) && Directory.Exists(PathSave + "\\" + Start + "\\" + x.save))
            .SelectMany(x => Directory.GetFiles(x.path, "*", SearchOption.AllDirectories)
                .Where(file => Path.GetFileName(file) != Desktop_ini && !File.Exists(PathSave + "\\" + Start + "\\" + x.save + file.Substring(x.path.Length))))
            .ToList();

        /// <summary>
        /// After a Start import, offers to delete what the backup did not have; the user picks the
        /// files in SelectFiles.
        /// </summary>
        public Task StartDeleteFiles()
        {
            List<string> files;
            // A Start folder holding a subfolder that cannot be read gives no list: the error is
            // shown and nothing is offered.
            try { files = StartNewFiles(); }
            catch (Exception ex) { ErrorWindow.Show(SaveException(Lang.GetInstance.NameStart) + ex.ToString()); return Task.CompletedTask; }
            // Nothing is shown when the list is empty; otherwise SelectFiles opens only if the
            // user answers Yes. The method does its work synchronously and returns an already
            // completed task.
            if (files.Count > 0 && MessageBox.Show(Lang.GetInstance.Translate("NotSelectFiles"), "Windows Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                new SelectFiles(files).ShowDialog();
            return Task.CompletedTask;
        }

        /// <summary>
        /// Where each group of system settings lives.
        /// </summary>
        private List<(RegistryKey root, string path, NameValueKind[] data)> SystemKeys
        {
            // A new list is built on every read, so the Windows release is checked again each
            // time.
            get
            {
                // The same key can appear several times with different value sets;
                // RegPath.Advanced is used for Tablet2, MultiTasking, ExplorerDev and Dev, and
                // each pair is exported separately into one list. values.ExplorerDev is read from
                // both Advanced and CabinetState.
                RegValues values = RegValues.GetInstance;
                RegPath path = RegPath.GetInstance;
                string accessibility = path.CP_Accessibility;
                // All roots are CurrentUser except AppModelUnlock and, on Windows 11, Sudo, which
                // are under LocalMachine.
                List<(RegistryKey, string, NameValueKind[])> keys = new List<(RegistryKey, string, NameValueKind[])>
                {
                    (Registry.CurrentUser, RegPath.ControlPanel + "\\Bluetooth", values.ControlPanel_Bluetooth),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\PushNotifications", values.PushNotifications),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\UserProfileEngagement", values.UserProfileEngagement),
                    (Registry.CurrentUser, path.ContentDeliveryManager, values.Notifications),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\Notifications\\Settings", values.Notifications2),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\ImmersiveShell", values.Tablet),
                    (Registry.CurrentUser, path.Search, values.Tablet1),
                    (Registry.CurrentUser, RegPath.Advanced, values.Tablet2),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\ImmersiveShell", values.Tablet3),
                    (Registry.CurrentUser, RegPath.Advanced, values.MultiTasking),
                    (Registry.CurrentUser, path.Desktop, values.MultiTasking2),
                    (Registry.LocalMachine, RegPath.CurrentVersion + "\\AppModelUnlock", values.AppModelUnlock),
                    (Registry.CurrentUser, RegPath.Advanced, values.ExplorerDev),
                    (Registry.CurrentUser, RegPath.Explorer + "\\CabinetState", values.ExplorerDev),
                    (Registry.CurrentUser, RegPath.Advanced, values.Dev),
                    (Registry.CurrentUser, "Console\\%%Startup", values.Startup),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\PowerShell\\1\\ShellIds\\Microsoft.PowerShell", values.PowerShell),
                    (Registry.CurrentUser, path.TabletTip17, values.Text),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\Input\\Settings", values.Text2),
                    (Registry.CurrentUser, RegPath.KeyboardLayout, values.Text3),
                    (Registry.CurrentUser, RegPath.KeyboardLayout + "\\Toggle", values.Text4),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\CTF\\LangBar", values.Text5),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\DeviceSetup", values.DeviceSetup),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\Bluetooth", values.Bluetooth),
                    (Registry.CurrentUser, path.Desktop, values.Mouse),
                    (Registry.CurrentUser, RegPath.ControlPanel + "\\Mouse", values.Mouse2),
                    (Registry.CurrentUser, path.TabletTip17 + "\\EmbeddedInkControl", values.EmbeddedInkControl),
                    (Registry.CurrentUser, RegPath.CurrentVersion + "\\InstallService\\Stubification\\" + RegPath.Users, values.EnableAppOffloading),
                    (Registry.CurrentUser, accessibility, values.Display),
                    (Registry.CurrentUser, path.Desktop + "\\WindowMetrics", values.Display1),
                    (Registry.CurrentUser, RegPath.ControlPanel + "\\Cursors", values.Cursors),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\ScreenMagnifier", values.ScreenMagnifier),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\ColorFiltering", values.ColorFiltering),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\ColorFiltering", values.ColorFiltering2),
                    (Registry.CurrentUser, path.Narrator, values.Narrator),
                    (Registry.CurrentUser, path.Narrator + "\\NarratorHome", values.NarratorHome),
                    (Registry.CurrentUser, path.Narrator + "\\NoRoam", values.NarratorNoRoam),
                    (Registry.CurrentUser, path.Desktop, values.CursorIndicator),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\Accessibility\\CursorIndicator", values.CursorIndicator2),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\Multimedia\\Audio", values.Audio),
                    (Registry.CurrentUser, accessibility + "\\SoundSentry", values.SoundSentry),
                    (Registry.CurrentUser, RegPath.ControlPanel + "\\Keyboard", values.Keyboard),
                    (Registry.CurrentUser, accessibility, values.Keyboard1),
                    (Registry.CurrentUser, accessibility + "\\Keyboard Preference", values.KeyboardPreference),
                    (Registry.CurrentUser, accessibility + "\\Keyboard Response", values.KeyboardResponse),
                    (Registry.CurrentUser, accessibility + "\\StickyKeys", values.StickyKeys),
                    (Registry.CurrentUser, accessibility + "\\ToggleKeys", values.ToggleKeys),
                    (Registry.CurrentUser, RegPath.Microsoft + "\\Osk", values.Osk),
                    (Registry.CurrentUser, accessibility + "\\MouseKeys", values.MouseKeys),
                    (Registry.CurrentUser, path.Desktop, values.System),
                    (Registry.CurrentUser, path.NTCV_Accessibility, values.System2)
                };
                // Release-specific keys are appended after the common ones: Windows 11 adds
                // taskbar developer settings, Sudo and its CDP value sets; other releases add
                // MultiTaskingWin10 under ContentDeliveryManager and the Win10 CDP sets.
                if (Windows.GetInstance.Now == Windows.Release._11)
                {
                    keys.Add((Registry.CurrentUser, RegPath.Advanced + "\\TaskbarDeveloperSettings", values.TaskbarDeveloperSettings));
                    keys.Add((Registry.LocalMachine, RegPath.CurrentVersion + "\\Sudo", values.Sudo));
                    keys.Add((Registry.CurrentUser, path.CDP, values.CDP_Win11));
                    keys.Add((Registry.CurrentUser, path.CDP + "\\SettingsPage", values.CDP_PageWin11));
                }
                else
                {
                    keys.Add((Registry.CurrentUser, path.ContentDeliveryManager, values.MultiTaskingWin10));
                    keys.Add((Registry.CurrentUser, path.CDP, values.CDP_Win10));
                    keys.Add((Registry.CurrentUser, path.CDP + "\\SettingsPage", values.CDP_PageWin10));
                }
                return keys;
            }
        }

        /// <summary>
        /// Returns true only when at least one value from any key was read; an empty list still
        /// replaces System_.
        /// </summary>
        public bool SystemExport()
        {
            try
            {
                List<Reg> listRegs = new List<Reg>();
                // ExportKey runs for each (root, path, data) triple in list order and appends to
                // the one shared listRegs.
                SystemKeys.ForEach(x => RegEdit.GetInstance.ExportKey(x.root, x.path, x.data, ref listRegs));
                System_ = new Saved.System { ListRegs = listRegs };
                return listRegs.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameSystem) + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Writes back exactly the values SystemExport read; the result of RegEdit.Import is
        /// returned as is.
        /// </summary>
        public bool SystemImport()
        {
            try
            {
                return RegEdit.GetInstance.Import(Save.System.ListRegs);
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameSystem) + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// The saved pictures replace those of the current account's folder, named as Windows
        /// names them ("{id}-Image192.jpg"), and the account's picture values point at them
        /// (Image192 ...).
        /// </summary>
        public async Task<bool> AvatarImport()
        {
            try
            {
                // Only the first subfolder of the Avatar backup is used; with no Avatar folder or
                // no subfolder, false is returned before anything is changed.
                string directory = Directory.Exists(PathSave + "\\" + Avatar) ? Directory.GetDirectories(PathSave + "\\" + Avatar).FirstOrDefault() : null;
                if (directory == null) return false;
                string path = PathAvatar + "\\" + RegPath.GetInstance.CurrentUser;
                // A new GUID prefix is made on each import, so the restored file names differ from
                // the ones Windows held before.
                string id = "{" + Guid.NewGuid().ToString().ToUpper() + "}-";
                // The Restore privilege stays enabled only for the delete, the folder creation and
                // the copies; disposing the enabler ends it before the registry write.
                using (new PrivilegeEnabler(Process.GetCurrentProcess(), Privilege.Restore))
                {
                    // The account's folder is emptied by deleting and re-creating it, so only the
                    // restored pictures remain.
                    SystemFile.GetInstance.DirectoryDelete(path);
                    Directory.CreateDirectory(path);
                    // The copies run on a worker thread; File.Copy without overwrite is enough
                    // because the folder was just re-created.
                    await Task.Run(() => Directory.GetFiles(directory).ToList().ForEach(file => File.Copy(file, path + "\\" + id + Path.GetFileName(file))));
                }
                // Each value is named after the file without its extension, e.g. Image192.jpg
                // gives the value Image192, holding the full new path; the key is created if it is
                // missing.
                using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegPath.CurrentVersion + "\\AccountPicture\\Users\\" + RegPath.GetInstance.CurrentUser))
                    Directory.GetFiles(directory).ToList().ForEach(file => key.SetValue(Path.GetFileNameWithoutExtension(file), path + "\\" + id + Path.GetFileName(file)));
                // True even when the backup subfolder held no files, in which case the folder is
                // left empty and no value is written.
                return true;
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameAvatar) + ex.ToString());
                return false;
            }
        }
    }
}
