/*
 * Restores saved Explorer settings. It first copies a saved destinations file into the roaming
 * folder. If QTTabBar is installed and any saved Explorer data exists, it rewrites the
 * ITBar7Layout binary value under ShellBrowser and rebuilds the QTTabBar registry tree along one
 * of two paths chosen by OldQTTabBar. The older path patches the layout, re-imports the saved
 * registry list, fixes user paths in groups and returns early. The newer path sets context-menu
 * handlers and layout bytes, runs and kills Explorer, then rewrites the command bars, groups and
 * folder views before importing the list again.
 */
using System;
using System.Threading.Tasks;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Net.Http;
using System.Web;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Windows_Tool.Save
{
    public partial class Saves
    {
        /// <summary>
        /// Applies the saved Explorer settings and returns true when the file copy or a registry
        /// import succeeds. It returns false after an exception, because the exception is
        /// shown in a window instead.
        /// </summary>
        public async Task<bool> ExplorerImport()
        {
            // Holds the copy result so every later return can report success when either the copy
            // or a registry import worked.
            bool copied = false;

            try
            {
                // The saved file goes from the save folder to the Explorer path under Roaming; a
                // throw here skips all registry work and ends in the catch, which returns false.
                copied = await SystemFile.GetInstance.CopyFile($@"{PathSave}\{FileExplorerAutomaticDestinations}", $@"{SysFolder.GetInstance.Roaming}\{PathExplorer}");

                Groups groups = Save.Explorer.Groups;
                Commands commands = Save.Explorer.Commands;

                // The registry work runs only with QTTabBar installed and some saved data present;
                // otherwise only the copy result is returned. A null ListRegs makes the first test
                // true, since null compared with 0 is not equal.
                if (InstalledQTTabBar &&
                    (Save.Explorer.ListRegs?.Count != 0 ||
                     groups.Group != null ||
                     groups.Drives != null ||
                     groups.SystemFolders != null ||
                     groups.UserFolders != null ||
                     groups.SubKey != null ||
                     !groups.Null ||
                     !commands.Null)
                   )
                {
                    bool imported = false;

                    // The key is opened writable so the layout can be written back. A missing key
                    // or a missing ITBar7Layout value leads to an exception that the catch turns
                    // into false.
                    using (RegistryKey shellBrowser = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Internet Explorer\Toolbar\ShellBrowser", true))
                    {
                        // The array is read once, changed in place by the branches below and
                        // written back with SetValue; nothing reaches the registry until that
                        // write.
                        byte[] itBar7 = (byte[])shellBrowser.GetValue("ITBar7Layout");

                        if (OldQTTabBar)
                        {
                            if (Save.Explorer.ITBar7Layout)
                            {
                                // The lookup runs before the QTTabBar tree is deleted below, so it
                                // tells whether QTTabBar settings already existed.
                                RegistryKey qtTabBar = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.QTTabBar);

                                if (qtTabBar == null)
                                {
                                    // With no QTTabBar key, two 16-byte blocks are written at
                                    // offsets 276–291 and 292–307, the same ranges the CommandBar
                                    // and CommandBar2 branches of the other path use; the array
                                    // must be at least 308 bytes long.
                                    itBar7[276] = 0x0E; itBar7[277] = 0x47; itBar7[278] = 0xBF; itBar7[279] = 0xD2;
                                    itBar7[280] = 0x1C; itBar7[281] = 0xED; itBar7[282] = 0x7F; itBar7[283] = 0x48;
                                    itBar7[284] = 0xA3; itBar7[285] = 0x33; itBar7[286] = 0x2B; itBar7[287] = 0xD8;
                                    itBar7[288] = 0x83; itBar7[289] = 0x5E; itBar7[290] = 0xB6; itBar7[291] = 0xCE;


                                    itBar7[292] = 0x0E; itBar7[293] = 0x47; itBar7[294] = 0xBF; itBar7[295] = 0xD2;
                                    itBar7[296] = 0x1C; itBar7[297] = 0xED; itBar7[298] = 0x7F; itBar7[299] = 0x48;
                                    itBar7[300] = 0xA6; itBar7[301] = 0x66; itBar7[302] = 0x2B; itBar7[303] = 0xD8;
                                    itBar7[304] = 0x83; itBar7[305] = 0x5E; itBar7[306] = 0xB6; itBar7[307] = 0xCE;
                                }

                                // These single-byte writes and the second-to-last byte are applied
                                // whether or not the QTTabBar key existed.
                                itBar7[18] = 1;
                                itBar7[20] = 26;
                                itBar7[36] = 6;
                                itBar7[40] = 1;
                                itBar7[41] = 5;

                                itBar7[itBar7.Length - 2] = 2;

                                shellBrowser.SetValue("ITBar7Layout", itBar7);
                            }

                            // The tree is deleted before the import so the saved .reg list
                            // rebuilds it from empty; passing false means a missing key raises no
                            // exception.
                            Registry.CurrentUser.DeleteSubKeyTree(RegPath.GetInstance.QTTabBar, false);

                            // Groups are fixed after this import because the Groups key they read
                            // is created by it.
                            imported = RegEdit.GetInstance.Import(Save.Explorer.ListRegs);

                            // After the import the Groups key may be absent, so the
                            // null-conditional call skips the path fix in that case.
                            using (RegistryKey key = Registry.CurrentUser.OpenSubKey($@"{RegPath.GetInstance.QTTabBar}\Groups", true))
                            {
                                key?.GetValueNames().ToList().ForEach(name =>
                                {
                                    // Each value is a semicolon-separated path list, and empty
                                    // entries are dropped. A path under the Users folder that no
                                    // longer exists has the segment after "Users\" replaced by the
                                    // current user name; the pattern accepts word characters,
                                    // Cyrillic and Ukrainian letters, apostrophes, spaces and
                                    // hyphens. For example, C:\Users\OldName\Desktop becomes
                                    // C:\Users\<current user>\Desktop.
                                    IEnumerable<string> paths = ((string)key.GetValue(name)).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries).Select(path =>
                                    {
                                        return path.StartsWith(SysFolder.GetInstance.Users) && !Directory.Exists(path) ?
                                               new Regex(@"(?<=Users\\)[\wА-Яа-яЁёЇїЄє' -]+").Replace(path, Environment.UserName) :
                                               path;
                                    });

                                    // A value made only of separators yields no paths and is left
                                    // as it was.
                                    if (paths.Count() > 0)
                                    {
                                        key.SetValue(name, string.Join(";", paths));
                                    }
                                });
                            }

                            // The older path ends here, so none of the handler, layout, command or
                            // group steps below run for it.
                            return imported || copied;
                        }

                        // This handler and the one below write the same class ID as the default
                        // value of a QTTabBar handler key, one under all file-system objects and
                        // one under directory backgrounds.
                        if (Save.Explorer.ShellAllFile)
                        {
                            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(@"Software\Classes\AllFilesystemObjects\shellex\ContextMenuHandlers\QTTabBar", true))
                                registryKey.SetValue("", "{e3953b73-e529-48f2-a934-3593db7ffb55}");
                        }

                        if (Save.Explorer.ShellBackground)
                        {
                            using (RegistryKey registryKey = Registry.CurrentUser.CreateSubKey(@"Software\Classes\Directory\Background\shellex\ContextMenuHandlers\QTTabBar", true))
                                registryKey.SetValue("", "{e3953b73-e529-48f2-a934-3593db7ffb55}");
                        }

                        // TabBar takes priority, so only one of the blocks at 308–323 or 324–339
                        // is written. The array must reach offset 339 here.
                        if (Save.Explorer.TabBar)
                        {
                            itBar7[308] = 0x0E; itBar7[309] = 0x47; itBar7[310] = 0xBF; itBar7[311] = 0xD2;
                            itBar7[312] = 0x1C; itBar7[313] = 0xED; itBar7[314] = 0x7F; itBar7[315] = 0x48;
                            itBar7[316] = 0xA3; itBar7[317] = 0x33; itBar7[318] = 0x2B; itBar7[319] = 0xD8;
                            itBar7[320] = 0x83; itBar7[321] = 0x5E; itBar7[322] = 0xB6; itBar7[323] = 0xCE;
                        }
                        else if (Save.Explorer.TabBarBottom)
                        {
                            itBar7[324] = 0x0E; itBar7[325] = 0x47; itBar7[326] = 0xBF; itBar7[327] = 0xD2;
                            itBar7[328] = 0x1C; itBar7[329] = 0xED; itBar7[330] = 0x7F; itBar7[331] = 0x48;
                            itBar7[332] = 0xA3; itBar7[333] = 0x33; itBar7[334] = 0x2B; itBar7[335] = 0xD8;
                            itBar7[336] = 0x83; itBar7[337] = 0x5E; itBar7[338] = 0xB6; itBar7[339] = 0xCE;
                        }

                        // These blocks reuse offsets 276–307 but differ from the older-path values
                        // in some bytes.
                        if (Save.Explorer.CommandBar)
                        {
                            itBar7[276] = 0x0E; itBar7[277] = 0x47; itBar7[278] = 0xBF; itBar7[279] = 0xD2;
                            itBar7[280] = 0x1C; itBar7[281] = 0xED; itBar7[282] = 0x7F; itBar7[283] = 0x48;
                            itBar7[284] = 0xA6; itBar7[285] = 0x66; itBar7[286] = 0x2B; itBar7[287] = 0xD8;
                            itBar7[288] = 0x83; itBar7[289] = 0x5E; itBar7[290] = 0xB6; itBar7[291] = 0xCE;
                        }

                        if (Save.Explorer.CommandBar2)
                        {
                            itBar7[292] = 0x0E; itBar7[293] = 0x47; itBar7[294] = 0xBF; itBar7[295] = 0xD2;
                            itBar7[296] = 0x1C; itBar7[297] = 0xED; itBar7[298] = 0x7F; itBar7[299] = 0x48;
                            itBar7[300] = 0xA7; itBar7[301] = 0x77; itBar7[302] = 0x2B; itBar7[303] = 0xD8;
                            itBar7[304] = 0x83; itBar7[305] = 0x5E; itBar7[306] = 0xB6; itBar7[307] = 0xCE;
                        }

                        // These five saved bytes overwrite their offsets every time, whatever the
                        // flags above chose.
                        itBar7[18] = Save.Explorer.Byte18;
                        itBar7[36] = Save.Explorer.Byte36;
                        itBar7[48] = Save.Explorer.Byte48;
                        itBar7[60] = Save.Explorer.Byte60;
                        itBar7[68] = Save.Explorer.Byte68;

                        shellBrowser.SetValue("ITBar7Layout", itBar7);

                        // The QTTabBar tree is cleared after the layout is saved and before
                        // Explorer starts.
                        Registry.CurrentUser.DeleteSubKeyTree(RegPath.GetInstance.QTTabBar, false);

                        // Explorer is started twice, one second apart, and then every explorer.exe
                        // is force-killed through the command line; the Commands key is opened
                        // only after that.
                        Process.Start("explorer");

                        await Task.Delay(1000);

                        Process.Start("explorer");

                        await Task.Delay(1000);

                        Methods.GetInstance.Cmd("taskkill /f /im explorer.exe");

                        if (!commands.Null)
                        {
                            // OpenSubKey does not create the key, so keyParent is null when no
                            // Commands key exists by now, and every bar opened from it is then
                            // null too.
                            using (RegistryKey keyParent = Registry.CurrentUser.OpenSubKey($@"{RegPath.GetInstance.QTTabBar}\Commands", true))
                            {
                                // A bar is rewritten only when its flag is set and its saved
                                // command set is not empty; the same rule holds for the second and
                                // vertical bars.
                                if (Save.Explorer.CommandBar && !commands.NullBar)
                                {
                                    using (RegistryKey bar = keyParent?.OpenSubKey("Horizontal1st", true))
                                    {
                                        // The renames returned here are not applied yet; separator
                                        // renames are added to the same list so that all of them
                                        // run in one final pass.
                                        List<OldNewName> renames = SetCommand(bar, "DisplayText", new Dictionary<string, Command>
                                        {
                                            ["Groups"] = commands.Groups,
                                            ["Recent Tabs"] = commands.Tabs,
                                            ["Recent Files"] = commands.Files,
                                            ["Application launcher"] = commands.Application,
                                            ["New window"] = commands.New,
                                            ["Duplicate active tab"] = commands.Duplicate,
                                            ["Close tab"] = commands.Tab,
                                            ["Close window"] = commands.Window,
                                            ["Close left"] = commands.Left,
                                            ["Close right"] = commands.Right,
                                            ["Filter Box"] = commands.Box,
                                            ["Copy Tool"] = commands.Copy,
                                            ["TopMost"] = commands.TopMost,
                                            ["Go up one level"] = commands.GoUp,
                                            ["Options"] = commands.Options,
                                            ["Rename..."] = commands.Rename,
                                            ["Toggle Extra View (bottom)"] = commands.ToggleBottom,
                                            ["Toggle Extra View (left)"] = commands.ToggleLeft
                                        });

                                        // These four names are treated as the separator keys
                                        // already in the bar, and count is their number.
                                        List<string> separatorsGet = new List<string> { "0005", "0008", "0013", "0019" };
                                        int count = 4;

                                        List<string> separatorsSet = commands.Separators;
                                        int separatorsSetCount = separatorsSet.Count;

                                        // The saved separator count decides whether keys are added
                                        // or removed. With 6 saved, sep0 and sep1 are created and
                                        // appended, giving 6 names; with 2 saved, 0013 and 0019
                                        // are deleted.
                                        if (separatorsSetCount > count)
                                        {
                                            for (int i = 0; i < separatorsSetCount - count; i++)
                                            {
                                                string name = $"sep{i}";
                                                CreateSeparator(bar, name);
                                                separatorsGet.Add(name);
                                            }
                                        }
                                        else if (separatorsSetCount < count)
                                        {
                                            // The loop runs over a ToList copy, so removing names
                                            // from separatorsGet during it does not disturb the
                                            // enumeration.
                                            separatorsGet.Skip(separatorsSetCount).ToList().ForEach(name =>
                                            {
                                                bar.DeleteSubKey(name);
                                                separatorsGet.Remove(name);
                                            });
                                        }

                                        // Zip pairs each current name with its saved name by
                                        // position. A name that differs is first moved to a
                                        // temporary "<name>old" key, so targets cannot collide:
                                        // swapping 0005 and 0008 goes 0005→0005old and
                                        // 0008→0008old, then 0005old→0008 and 0008old→0005.
                                        separatorsGet.Zip(separatorsSet, (old, new_) => new { Old = old, New = new_ }).ToList().ForEach(name =>
                                        {
                                            if (name.Old != name.New)
                                            {
                                                string temporary = $"{name.Old}old";

                                                RegEdit.GetInstance.RenameKey(bar, name.Old, temporary);
                                                renames.Add(new OldNewName { Old = temporary, New = name.New });
                                            }
                                        });

                                        // Command renames from SetCommand and the queued separator
                                        // renames are applied in this one pass, after every
                                        // temporary move is done.
                                        renames.ForEach(name => RegEdit.GetInstance.RenameKey(bar, name.Old, name.New));
                                    }
                                }

                                if (Save.Explorer.CommandBar2 && !commands.NullBar2)
                                {
                                    using (RegistryKey bar = keyParent?.OpenSubKey("Horizontal2nd", true))
                                    {
                                        // Unlike the first bar, the renames from SetCommand are
                                        // applied at once because this bar has no separator
                                        // reordering; saved separator names are then created one
                                        // by one.
                                        SetCommand(bar, "Path", new Dictionary<string, Command>
                                        {
                                            ["::{031E4825-7B94-4DC3-B131-E946B44C8DD5}"] = commands.Library2,
                                            ["::{20D04FE0-3AEA-1069-A2D8-08002B30309D}"] = commands.PC2,
                                            ["::{26EE0668-A00A-44D7-9371-BEB064C98683}"] = commands.Panel2,
                                            [@"%windir%\system32\cmd.exe"] = commands.Cmd2,
                                            [""] = commands.Drives2
                                        }).ForEach(name => RegEdit.GetInstance.RenameKey(bar, name.Old, name.New));

                                        commands.Separators2?.ForEach(name => CreateSeparator(bar, name));
                                    }
                                }

                                if (Save.Explorer.CommandBarV && !commands.NullBarV)
                                {
                                    using (RegistryKey bar = keyParent?.OpenSubKey("Vertical", true))
                                    {
                                        SetCommand(bar, "Path", new Dictionary<string, Command>
                                        {
                                            ["::{031E4825-7B94-4DC3-B131-E946B44C8DD5}"] = commands.LibraryV,
                                            ["::{20D04FE0-3AEA-1069-A2D8-08002B30309D}"] = commands.PCv,
                                            ["::{26EE0668-A00A-44D7-9371-BEB064C98683}"] = commands.PanelV,
                                            [@"%windir%\system32\cmd.exe"] = commands.CmdV,
                                            [""] = commands.DrivesV
                                        }).ForEach(name => RegEdit.GetInstance.RenameKey(bar, name.Old, name.New));

                                        // A null separator list creates nothing.
                                        commands.SeparatorsV?.ForEach(name => CreateSeparator(bar, name));
                                    }
                                }
                            }
                        }

                        // When groups are not empty, Group, SubKey and Drives are used without
                        // null checks here.
                        if (!groups.Null)
                        {
                            using (RegistryKey key = Registry.CurrentUser.CreateSubKey($@"{RegPath.GetInstance.QTTabBar}\Groups"))
                            {
                                // Top-level values are written as stored, each with its saved
                                // kind.
                                groups.Group.ForEach(nvk => key.SetValue(nvk.Name, nvk.Value, nvk.Kind));

                                groups.SubKey.ForEach(subKey =>
                                {
                                    RegistryKey groupKey = key.CreateSubKey(subKey.Key);
                                    // Binary values are converted by BinaryImport before writing,
                                    // and other kinds are written as stored.
                                    subKey.Values.ForEach(nvk => groupKey.SetValue(nvk.Name, nvk.Kind == RegistryValueKind.Binary ? RegEdit.GetInstance.BinaryImport(nvk.Value) : nvk.Value, nvk.Kind));
                                });

                                using (RegistryKey folders = key.CreateSubKey("Drives"))
                                {
                                    groups.Drives.ForEach(nvk => folders.SetValue(nvk.Name, nvk.Kind == RegistryValueKind.Binary ? RegEdit.GetInstance.BinaryImport(nvk.Value) : nvk.Value, nvk.Kind));
                                }

                                using (RegistryKey folders = key.CreateSubKey("System folders"))
                                {
                                    // Each pair links a saved index to the fixed path of that
                                    // folder, and SetGroups places it in the folder list.
                                    SetGroups(groups.SystemFolders, new List<(string, string)>
                                    {
                                        (groups.IndexPanel, "::{26EE0668-A00A-44D7-9371-BEB064C98683}"),
                                        (groups.IndexTrash, "::{645FF040-5081-101B-9F08-00AA002F954E}")
                                    }).ForEach(nvk => folders.SetValue(nvk.Name, nvk.Value, nvk.Kind));
                                }

                                using (RegistryKey folders = key.CreateSubKey("User folders"))
                                {
                                    // As with system folders, each saved index is paired with a
                                    // fixed location, with the known folders built from the
                                    // current user profile path.
                                    SetGroups(groups.UserFolders, new List<(string, string)>
                                    {
                                        (groups.IndexLibrary, "::{031E4825-7B94-4DC3-B131-E946B44C8DD5}"),
                                        (groups.IndexDocuments, $@"{SysFolder.GetInstance.UserProfile}\Documents"),
                                        (groups.IndexPictures, $@"{SysFolder.GetInstance.UserProfile}\Pictures"),
                                        (groups.IndexMusic, $@"{SysFolder.GetInstance.UserProfile}\Music"),
                                        (groups.IndexVideos, $@"{SysFolder.GetInstance.UserProfile}\Videos"),
                                        (groups.IndexDesktop, $@"{SysFolder.GetInstance.UserProfile}\Desktop"),
                                        (groups.IndexDownloads, $@"{SysFolder.GetInstance.UserProfile}\Downloads")
                                    }).ForEach(nvk => folders.SetValue(nvk.Name, nvk.Value, nvk.Kind));
                                }
                            }
                        }
                    }

                    // Any Mode other than 6 applies the folder view under both shell paths, one in
                    // the user's Software\Classes and one in the user's _Classes root. This runs
                    // after the ShellBrowser key is closed.
                    if (Save.Explorer.Mode != 6)
                    {
                        new List<string>
                        {
                            $@"{RegPath.GetInstance.CurrentUser}\Software\Classes\Local Settings\Software\Microsoft\Windows\Shell",
                            $@"{RegPath.GetInstance.CurrentUser}_Classes\Local Settings\Software\Microsoft\Windows\Shell"
                        }.ForEach(ApplyFolderView);
                    }

                    // The saved list is imported last, so its values replace any written above;
                    // imported holds the result of this import.
                    imported = RegEdit.GetInstance.Import(Save.Explorer.ListRegs);

                    return imported || copied;
                }

                return copied;
            }
            catch (Exception ex)
            {
                // The message joins the localized Explorer name prefix with the full exception
                // text, and false is returned instead of rethrowing.
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameExplorer) + ex.ToString());
                return false;
            }
        }

        private struct SHQUERYRBINFO
        {
            public int cbSize;
            public long i64Size;
            public long i64NumItems;
        }
    }
}
