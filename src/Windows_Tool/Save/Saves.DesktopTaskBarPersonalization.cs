/*
 * Saves and restores the current user's desktop, taskbar, lock-screen and personalization
 * settings, and exports account-picture folders, as part of the partial Saves class. TaskBarExport
 * and PersonalizationExport first delete their subfolder under PathSave. They then copy files into
 * it, gather registry values through RegEdit into lists, and store the lists in TaskBar_ and
 * Personalization_. The import methods read Save.Desktop, Save.TaskBar and Save.Personalization,
 * copy the saved files back and replay the lists with RegEdit.Import. Which keys are handled often
 * depends on whether Windows.GetInstance.Now is release 10 or 11. The bool-returning methods catch
 * every exception, show it in ErrorWindow with the localized section name and return false, and
 * the three exporters also delete their partial save folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.Win32;
using ProcessPrivileges;

namespace Windows_Tool.Save
{
    public partial class Saves
    {
        /// <summary>
        /// Restores the wallpaper and background colour first, then icon layout, sort order,
        /// hidden-file settings, desktop folder contents, symbolic links and the recycle bin icon.
        /// Returns true on success or when icons are hidden, and false on an exception or when the
        /// saved record has neither a registry list nor an icon-location list.
        /// </summary>
        public async Task<bool> DesktopImport()
        {
            bool result;
            try
            {
                // The saved slideshow ini goes into the roaming Themes folder before any saved
                // registry values are replayed.
                await SystemFile.GetInstance.CopyFile(PathSave + "\\" + Desktop + "\\" + SlideShow_ini, SysFolder.GetInstance.Roaming + "\\" + Themes);
                RegEdit.GetInstance.Import(Save.Desktop.ListRegs);
                // Only a saved BackType below 3 causes the type and the wallpaper path to be
                // written back; 3 or more leaves both values untouched.
                if (Save.Desktop.BackType < 3)
                {
                    using (RegistryKey wallpapers = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.Wallpapers))
                    {
                        wallpapers.SetValue("BackgroundType", Save.Desktop.BackType);
                    }
                    using (RegistryKey desktop = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.Desktop))
                    {
                        desktop.SetValue("WallPaper", Save.Desktop.WallPaper);
                    }
                    // Both keys use throwOnMissingSubKey false, so a key that is already gone does
                    // not abort the import.
                    Registry.CurrentUser.DeleteSubKeyTree("Software\\Classes\\CLSID\\{2cc5ca98-6485-489a-920e-b3e88a6ccce3}", throwOnMissingSubKey: false);
                    Registry.CurrentUser.DeleteSubKeyTree("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Desktop\\NameSpace\\{2cc5ca98-6485-489a-920e-b3e88a6ccce3}", throwOnMissingSubKey: false);
                    // Spotlight is switched off so it does not replace the restored wallpaper.
                    using (RegistryKey spotlight = Registry.CurrentUser.CreateSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\DesktopSpotlight\\Settings"))
                        spotlight.SetValue("EnabledState", 0);
                }
                // When BackColor is flagged Null, no colour was saved, and both the registry value
                // and the live system colour are left alone.
                if (!Save.Desktop.BackColor.Null)
                {
                    using (RegistryKey colors = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.Colors))
                    {
                        // The registry keeps the colour as decimal components separated by spaces,
                        // so R=10, G=20, B=30 is stored as "10 20 30".
                        colors.SetValue("Background", $"{Save.Desktop.BackColor.R} {Save.Desktop.BackColor.G} {Save.Desktop.BackColor.B}");
                    }
                    // SetSysColors changes the running session as well as the stored value.
                    // ColorTranslator.ToWin32 packs the colour as 0x00BBGGRR, so 10, 20, 30
                    // becomes 30*65536 + 20*256 + 10 = 1971210, passed for the single element
                    // index 1.
                    SetSysColors(1, new int[1] { 1 }, new int[1] { ColorTranslator.ToWin32(Color.FromArgb(Save.Desktop.BackColor.R, Save.Desktop.BackColor.G, Save.Desktop.BackColor.B)) });
                }
                // The refresh runs whenever the saved Refresh flag is set, and always on Windows
                // 11.
                if (Save.Desktop.Refresh || Windows.GetInstance.Now == Windows.Release._11)
                {
                    // On Windows 10 the TranscodedWallpaper file in Themes is deleted before the
                    // call below; File.Delete does not throw when that file is absent.
                    if (Windows.GetInstance.Now == Windows.Release._10)
                    {
                        File.Delete(SysFolder.GetInstance.Roaming + "\\" + Themes + "\\TranscodedWallpaper");
                    }
                    // Calls SystemParametersInfo with action 20, a zero uiParam, a null pvParam
                    // and zero flags.
                    SystemParametersInfo(20, 0, null, 0);
                }
                if (Save.Desktop.HideIcon)
                {
                    // Registry.CurrentUser formats as its name, HKEY_CURRENT_USER, so the string
                    // is a full key path as the static Registry.SetValue expects.
                    Registry.SetValue(string.Format("{0}\\{1}", Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced"), "HideIcons", 1);
                    // Returning here skips everything below: file-extension, icon layout, sort,
                    // hidden-file settings, desktop copies, symbolic links and the recycle bin
                    // icon stay as they are.
                    return true;
                }
                // The wallpaper, colour and refresh steps above stay applied even though false is
                // returned here.
                if (Save.Desktop.ListRegs == null && Save.Desktop.ListLocations == null)
                {
                    return false;
                }
                HideFileExt = Save.Desktop.HideFileExt;
                using (RegistryKey bagsDesktop = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.BagsDesktop, writable: true))
                {
                    // The base 1075839520 (0x40200220) has bits 0 and 2 clear, so adding 1 for
                    // auto-arrange and 4 for the grid works as a bit OR. With both flags set the
                    // value is 1075839525, and with neither it is the base.
                    bagsDesktop.SetValue("FFlags", 1075839520 + (Save.Desktop.AutoArrange ? 1 : 0) + (Save.Desktop.Grid ? 4 : 0));
                    bagsDesktop.SetValue("IconSize", Save.Desktop.Size);
                    string value;
                    // Each sort kind and its "2" variant map to one of eight stored strings; any
                    // other SortType writes twenty zero bytes. The strings are dash-separated hex,
                    // which BinaryImport turns into the byte array stored as the binary Sort
                    // value.
                    switch (Save.Desktop.SortType)
                    {
                        case SortType.Name:
                            value = NameSort;
                            break;
                        case SortType.Name2:
                            value = NameSort2;
                            break;
                        case SortType.Size:
                            value = SizeSort;
                            break;
                        case SortType.Size2:
                            value = SizeSort2;
                            break;
                        case SortType.Type:
                            value = TypeSort;
                            break;
                        case SortType.Type2:
                            value = TypeSort2;
                            break;
                        case SortType.Data:
                            value = DataSort;
                            break;
                        case SortType.Data2:
                            value = DataSort2;
                            break;
                        default:
                            value = "00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00";
                            break;
                    }
                    bagsDesktop.SetValue("Sort", RegEdit.GetInstance.BinaryImport(value));
                }
                using (RegistryKey advanced = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced", writable: true))
                {
                    // Hidden is written as 1 when the saved flag is set and 2 when it is not;
                    // ShowSuperHidden is written as 1 or 0.
                    advanced.SetValue("Hidden", Save.Desktop.Hidden ? 1 : 2);
                    advanced.SetValue("ShowSuperHidden", Save.Desktop.SuperHidden ? 1 : 0);
                }
                // DesktopClean receives the saved list for each desktop, the target folder and
                // desktop.ini text in [.ShellClassInfo] form; the user's desktop is handled before
                // the public one.
                DesktopClean(Save.Desktop.UserDesktop, UserProfileDesktop, "[.ShellClassInfo]" + Environment.NewLine + "LocalizedResourceName=@%SystemRoot%\\system32\\shell32.dll,-21769" + Environment.NewLine + "IconResource=%SystemRoot%\\system32\\imageres.dll,-183");
                DesktopClean(Save.Desktop.PublicDesktop, PublicDesktop, "[.ShellClassInfo]" + Environment.NewLine + "LocalizedResourceName=@%SystemRoot%\\system32\\shell32.dll,-21799");
                // Saved desktop files are copied only when the Desktop save folder exists.
                // Overwrite is false, so files already on either desktop keep their current
                // content.
                if (Directory.Exists(PathSave + "\\" + Desktop))
                {
                    await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + Desktop + "\\" + UserPC, UserProfileDesktop, overwrite: false);
                    await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + Desktop + "\\" + Public, PublicDesktop, overwrite: false);
                }
                // Symbolic links are recreated after the file copies, from the saved list.
                SymbolicLink.GetInstance.Create(Save.Desktop.ListSymbolics);
                // SHQueryRecycleBin requires cbSize to hold the structure size before the call. A
                // null root path asks for the totals of the recycle bins on all drives.
                SHQUERYRBINFO shqueryrbinfo = new SHQUERYRBINFO
                {
                    cbSize = Marshal.SizeOf(typeof(SHQUERYRBINFO))
                };
                SHQueryRecycleBin(null, ref shqueryrbinfo);
                using (RegistryKey recycleBinIcon = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.CLSID + "\\{645FF040-5081-101B-9F08-00AA002F954E}\\DefaultIcon", writable: true))
                {
                    // The DefaultIcon default value is set from its "empty" or "full" value; for
                    // example, 0 items copies "empty". DoNotExpandEnvironmentNames keeps any %...%
                    // text raw, and the ExpandString kind keeps it expandable. If the key is
                    // missing, the null-conditional calls skip the write.
                    recycleBinIcon?.SetValue("", recycleBinIcon?.GetValue((shqueryrbinfo.i64NumItems == 0) ? "empty" : "full", null, RegistryValueOptions.DoNotExpandEnvironmentNames), RegistryValueKind.ExpandString);
                }
                result = true;
            }
            catch (Exception ex)
            {
                // The message joins the localized section name with the full exception text,
                // including the stack trace.
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameDesktop) + ex.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Icon locations are imported only when a saved list exists, but Refresh always runs.
        /// There is no catch here, so failures reach the caller.
        /// </summary>
        public async Task DesktopIconsImport()
        {
            if (Save.Desktop.ListLocations != null)
            {
                await IconsLocation.GetInstance.Import(Save.Desktop.ListLocations);
            }
            await IconsLocation.GetInstance.Refresh();
        }

        /// <summary>
        /// Returns true only when at least one registry value was collected; file copies alone do
        /// not count.
        /// </summary>
        public async Task<bool> TaskBarExport()
        {
            bool result;
            try
            {
                List<Reg> listRegs = new List<Reg>();
                string taskbarWinXP = null;
                bool quickLaunch = false;
                bool links = false;
                bool qLEdge = false;
                bool qLDesktop = false;
                bool qLSwitcher = false;
                // Whether the Explorer and Edge pinned shortcuts exist is recorded as flags before
                // the copy below.
                bool explorer = File.Exists(PathQuickLaunch + "\\" + UserPinned + "\\TaskBar\\" + FileExplorer);
                bool edge = File.Exists(PathQuickLaunch + "\\" + UserPinned + "\\TaskBar\\" + MicrosoftEdge);
                // The previous taskbar save is removed so that files from an earlier export do not
                // mix with this one.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + TaskBar);
                // The name list passed to CopyAllFiles covers desktop.ini and the Explorer and
                // Edge shortcuts, whose presence the flags above carry.
                await SystemFile.GetInstance.CopyAllFiles(PathQuickLaunch + "\\" + UserPinned, PathSave + "\\" + TaskBar + "\\" + UserPinned, overwrite: true, new List<string>{ FileExplorer, MicrosoftEdge, Desktop_ini });
                string code = RegionInfo.CurrentRegion.ToString();
                // RegionInfo.CurrentRegion.ToString() yields the two-letter region name, so the
                // International values are exported only for UA or RU.
                if (code == "UA" || code == "RU")
                {
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.International, RegValues.GetInstance.International, ref listRegs);
                }
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.TabletTip17, RegValues.GetInstance.TabletTip, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Touchpad, RegValues.GetInstance.Touchpad, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.PenWorkspace, RegValues.GetInstance.PenWorkspace, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Search, RegValues.GetInstance.Search, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced", RegValues.GetInstance.TaskBarAdvanced, ref listRegs);
                // Windows 11 adds the TrayNotify and DataWin11 values, and Windows 10 adds its own
                // set below; any other release gets only the shared keys.
                if (Windows.GetInstance.Now == Windows.Release._11)
                {
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.TrayNotify, RegValues.GetInstance.TrayNotify, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced", RegValues.GetInstance.DataWin11, ref listRegs);
                }
                if (Windows.GetInstance.Now == Windows.Release._10)
                {
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.ContentDeliveryManager, RegValues.GetInstance.TaskBarContentDeliveryManager, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Feeds", RegValues.GetInstance.Feeds, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.DSB, RegValues.GetInstance.DSB, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer", RegValues.GetInstance.TaskBarExplorer, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.People, RegValues.GetInstance.People, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.ShoulderTap, RegValues.GetInstance.ShoulderTap, ref listRegs);
                    // Registry.GetValue returns null when the key or the value is absent, which
                    // skips the whole quick-launch and links branch.
                    object value = Registry.GetValue(string.Format("{0}\\{1}", Registry.CurrentUser, RegPath.GetInstance.StreamsDesktop), "TaskbarWinXP", null);
                    // A value exactly 68 bytes long is skipped as well, which leaves taskbarWinXP
                    // null so that TaskBarImport does not write it back.
                    if (value != null && ((byte[])value).Length != 68)
                    {
                        taskbarWinXP = (string)RegEdit.GetInstance.BinaryExport((byte[])value);
                        // The localized Links name is encoded as UTF-16 and turned into the same
                        // dash-separated hex as the value. Dashes and hex digits are literal in a
                        // regex, so IsMatch acts as a substring search; a name "AB" would be
                        // searched as "41-00-42-00".
                        links = Regex.IsMatch(taskbarWinXP, (string)RegEdit.GetInstance.BinaryExport(Encoding.Unicode.GetBytes(Lang.GetInstance.Translate(Links))));
                        // Quick launch is detected by a fixed byte sequence in the same hex form.
                        quickLaunch = Regex.IsMatch(taskbarWinXP, "51-55-49-43-4B-4C-7E-31");
                        if (links)
                        {
                            // The whole Links folder is copied with overwrite on, so it replaces
                            // any earlier copy in the save.
                            await SystemFile.GetInstance.CopyAllFiles(PathLinks, PathSave + "\\" + TaskBar + "\\" + Links, overwrite: true);
                        }
                        if (quickLaunch)
                        {
                            // As with the pinned shortcuts, these three items are recorded as
                            // flags, and their names go in the list passed to the copy.
                            qLEdge = File.Exists(PathQuickLaunch + "\\" + MicrosoftEdge);
                            qLDesktop = File.Exists(PathQuickLaunch + "\\" + ShowsDesktop);
                            qLSwitcher = File.Exists(PathQuickLaunch + "\\" + WindowSwitcher);
                            await SystemFile.GetInstance.CopyAllFiles(PathQuickLaunch, PathSave + "\\" + TaskBar + "\\" + QuickLaunch, overwrite: false, new List<string>{ MicrosoftEdge, ShowsDesktop, WindowSwitcher, Desktop_ini });
                        }
                    }
                }
                // StuckRects3 and Taskband are exported on every release, after the
                // release-specific keys.
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.StuckRects3, RegValues.GetInstance.StuckRects3, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Taskband, RegValues.GetInstance.Taskband, ref listRegs);
                TaskBar_ = new TaskBar
                {
                    ListRegs = listRegs,
                    Explorer = explorer,
                    Edge = edge,
                    QLEdge = qLEdge,
                    QLDesktop = qLDesktop,
                    QLSwitcher = qLSwitcher,
                    TaskbarWinXP = taskbarWinXP,
                    QuickLaunch = quickLaunch,
                    Links = links
                };
                // Only registry values decide success, so an export that copied files but found no
                // values still reports false.
                result = (listRegs.Count > 0);
            }
            catch (Exception ex)
            {
                // A failure at any step removes the partly written taskbar save.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + TaskBar);
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameTaskBar) + ex.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true when the pinned-item copy or the registry import reports success.
        /// </summary>
        public async Task<bool> TaskBarImport()
        {
            bool result;
            try
            {
                // Pinned Explorer and Edge shortcuts are deleted when they were absent at export;
                // File.Delete ignores a file that is already missing.
                if (!Save.TaskBar.Explorer)
                {
                    File.Delete(PathQuickLaunch + "\\" + UserPinned + "\\TaskBar\\" + FileExplorer);
                }
                if (!Save.TaskBar.Edge)
                {
                    File.Delete(PathQuickLaunch + "\\" + UserPinned + "\\TaskBar\\" + MicrosoftEdge);
                }
                // Pinned items are copied with overwrite off, and copied holds the copy's result
                // for the final return value.
                bool copied = await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + TaskBar + "\\" + UserPinned, PathQuickLaunch + "\\" + UserPinned, overwrite: false);
                if (Save.TaskBar.Links)
                {
                    // Links are copied with overwrite on, replacing same-named files in the live
                    // Links folder.
                    await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + TaskBar + "\\" + Links, PathLinks, overwrite: true);
                }
                if (Save.TaskBar.QuickLaunch)
                {
                    // The quick-launch items follow the same pattern as the pinned ones: each is
                    // removed when it was absent at export, then the rest are copied without
                    // overwriting.
                    if (!Save.TaskBar.QLEdge)
                    {
                        File.Delete(PathQuickLaunch + "\\" + MicrosoftEdge);
                    }
                    if (!Save.TaskBar.QLDesktop)
                    {
                        File.Delete(PathQuickLaunch + "\\" + ShowsDesktop);
                    }
                    if (!Save.TaskBar.QLSwitcher)
                    {
                        File.Delete(PathQuickLaunch + "\\" + WindowSwitcher);
                    }
                    await SystemFile.GetInstance.CopyFiles(PathSave + "\\" + TaskBar + "\\" + QuickLaunch, PathQuickLaunch, overwrite: false);
                }
                // TaskbarWinXP is written only when the export captured it, and then as a binary
                // value.
                if (Save.TaskBar.TaskbarWinXP != null)
                {
                    using (RegistryKey streamsDesktop = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.StreamsDesktop, writable: true))
                    {
                        streamsDesktop.SetValue("TaskbarWinXP", RegEdit.GetInstance.BinaryImport(Save.TaskBar.TaskbarWinXP), RegistryValueKind.Binary);
                    }
                }
                // The compound |= evaluates Import even when copied is already true, so the
                // registry list is always replayed.
                copied |= RegEdit.GetInstance.Import(Save.TaskBar.ListRegs);
                result = copied;
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameTaskBar) + ex.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true when any of the three value lists is non-empty.
        /// </summary>
        public async Task<bool> PersonalizationExport()
        {
            bool result;
            try
            {
                // The old Personalization save is removed before anything is collected.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Personalization);
                // Values are split across three lists that are stored and replayed separately.
                List<Reg> listRegs = new List<Reg>();
                List<RegUser> listRegUser = new List<RegUser>();
                List<RegId> listRegId = new List<RegId>();
                if (Windows.GetInstance.Now == Windows.Release._11)
                {
                    using (RegistryKey lighting = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.Lighting))
                    {
                        if (lighting != null)
                        {
                            List<NameValueKind> lightingValues = new List<NameValueKind>();
                            // GetAddValuesCheck reads AmbientLightingEnabled, with 1 as the
                            // default when it is missing, adds it to the list and returns it. The
                            // other lighting values are exported only when it is 1.
                            if ((int)RegEdit.GetInstance.GetAddValuesCheck(lighting, "AmbientLightingEnabled", 1, RegistryValueKind.DWord, ref lightingValues) == 1)
                            {
                                RegEdit.GetInstance.GetValues(lighting, RegValues.GetInstance.Lighting, ref lightingValues);
                            }
                            RegEdit.GetInstance.AddReg(lighting.Name, lightingValues, ref listRegs);
                        }
                    }
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.TabletTip17, RegValues.GetInstance.PersonalizationTabletTip, ref listRegs);
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.TabletTipUserCustomTheme, RegValues.GetInstance.TabletTipUserCustomTheme, ref listRegs);
                }
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Desktop, RegValues.GetInstance.PanelDesktop2, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.DWM, RegValues.GetInstance.DWM, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Accent, RegValues.GetInstance.Accent, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Personalize, RegValues.GetInstance.Personalize, ref listRegs);
                // Starting at 0 means that a missing LockScreen key counts as slideshow off for
                // the static-image check further down.
                int slideshowEnabled = 0;
                RegistryKey key;
                using (key = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.LockScreen))
                {
                    if (key != null)
                    {
                        List<NameValueKind> lockScreenValues = new List<NameValueKind>();
                        slideshowEnabled = (int)RegEdit.GetInstance.GetAddValuesCheck(key, "SlideshowEnabled", 0, RegistryValueKind.DWord, ref lockScreenValues);
                        if (slideshowEnabled == 1)
                        {
                            RegEdit.GetInstance.GetValues(key, RegValues.GetInstance.LockScreen, ref lockScreenValues);
                            RegEdit.GetInstance.GetNameValues(key, "SlideshowDirectoryPath", ref lockScreenValues);
                            string slideshow = SysFolder.GetInstance.Local + "\\" + LockScreenSlideshow + "\\" + SlideshowLibrary;
                            // The slideshow library is copied only when one of its lines contains
                            // searchConnectorDescriptionList; reading stops at the first match.
                            if (File.Exists(slideshow))
                            {
                                bool searchConnectorDescriptionList = false;
                                using (FileStream fs = File.OpenRead(slideshow))
                                {
                                    using (StreamReader streamReader = new StreamReader(fs))
                                    {
                                        string line = "";
                                        while ((line = streamReader.ReadLine()) != null)
                                        {
                                            if (line.Contains("searchConnectorDescriptionList"))
                                            {
                                                searchConnectorDescriptionList = true;
                                                break;
                                            }
                                        }
                                    }
                                }
                                if (searchConnectorDescriptionList)
                                {
                                    await SystemFile.GetInstance.CopyFile(slideshow, PathSave + "\\" + Personalization);
                                }
                            }
                        }
                        else
                        {
                            // With the slideshow off, any saved library file is deleted, so
                            // PersonalizationImport has none to copy back.
                            SystemFile.GetInstance.FileDelete(PathSave + "\\" + Personalization + "\\" + SlideshowLibrary);
                        }
                        // The lock-screen values, including SlideshowEnabled, go into listRegUser
                        // rather than listRegs.
                        RegEdit.GetInstance.AddReg(key.Name, lockScreenValues, ref listRegUser);
                    }
                }
                // The default of 1 treats a missing ContentDeliveryManager key as rotation
                // enabled, which blocks the static-image export below.
                int contentDeliveryManagerEnabled = 1;
                using (key = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.ContentDeliveryManager))
                {
                    if (key != null)
                    {
                        List<NameValueKind> valuesCheck = RegEdit.GetInstance.GetValues(key, RegValues.GetInstance.PersonalizationContentDeliveryManager);
                        contentDeliveryManagerEnabled = (int)RegEdit.GetInstance.GetAddValuesCheck(key, "RotatingLockScreenEnabled", 1, RegistryValueKind.DWord, ref valuesCheck);
                        RegEdit.GetInstance.AddReg(key.Name, valuesCheck, ref listRegs);
                    }
                }
                using (key = Registry.LocalMachine.OpenSubKey(RegPath.GetInstance.AnyoneReadLockScreen))
                {
                    if (key != null)
                    {
                        List<NameValueKind> anyoneReadValues = RegEdit.GetInstance.GetValues(key, RegValues.GetInstance.AnyoneReadLockScreen);
                        // ZYXWVU is the fallback returned when the default value is missing, so
                        // comparing against it detects that no image id is set.
                        string imageId = (string)RegEdit.GetInstance.GetAddValuesCheck(key, "", "ZYXWVU", RegistryValueKind.String, ref anyoneReadValues);
                        // The static lock-screen image is exported only when slideshow and
                        // rotation are both 0 and an id exists.
                        if (slideshowEnabled == 0 && contentDeliveryManagerEnabled == 0 && imageId != "ZYXWVU")
                        {
                            // Remove(1) keeps only the first character; a value "B9" gives "B", so
                            // the names read are CacheFormat_B, SizeX_B and SizeY_B.
                            imageId = imageId.Remove(1);
                            RegEdit.GetInstance.AddValue(key, "CacheFormat_" + imageId, RegistryValueKind.DWord, ref anyoneReadValues);
                            RegEdit.GetInstance.AddValue(key, "SizeX_" + imageId, RegistryValueKind.DWord, ref anyoneReadValues);
                            RegEdit.GetInstance.AddValue(key, "SizeY_" + imageId, RegistryValueKind.DWord, ref anyoneReadValues);
                            // The matching Details_, ImageId_ and OriginalFile_ values come from
                            // the user's LockScreen key and are stored in listRegs under its full
                            // HKEY_CURRENT_USER path.
                            using (RegistryKey lockScreen = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.LockScreen))
                            {
                                List<NameValueKind> lockScreenImage = new List<NameValueKind>();
                                RegEdit.GetInstance.AddValue(lockScreen, "Details_" + imageId, RegistryValueKind.String, ref lockScreenImage);
                                RegEdit.GetInstance.AddValue(lockScreen, "ImageId_" + imageId, RegistryValueKind.String, ref lockScreenImage);
                                RegEdit.GetInstance.AddValue(lockScreen, "OriginalFile_" + imageId, RegistryValueKind.Binary, ref lockScreenImage);
                                RegEdit.GetInstance.AddReg(string.Format("{0}\\{1}", Registry.CurrentUser, RegPath.GetInstance.LockScreen), lockScreenImage, ref listRegs);
                            }
                            if (Directory.Exists(ReadOnly))
                            {
                                // Only the first ReadOnly subfolder whose name ends with the id is
                                // copied, under the same relative name inside the save.
                                string directory = Directory.GetDirectories(ReadOnly).Where(x => x.EndsWith(imageId)).FirstOrDefault();
                                if (directory != null)
                                {
                                    await SystemFile.GetInstance.CopyAllFiles(directory, PathSave + "\\" + Personalization + "\\" + directory.Replace(ReadOnly + "\\", ""), overwrite: true);
                                }
                            }
                        }
                        // The machine-wide values, including the cache and size values added
                        // above, go into listRegUser.
                        RegEdit.GetInstance.AddReg(key.Name, anyoneReadValues, ref listRegUser);
                    }
                }
                // Pinned lock-screen tiles go into the third list, listRegId.
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.LockScreenPinnedTiles, RegValues.GetInstance.TileCollection, ref listRegId);
                Personalization_ = new Personalization
                {
                    ListRegs = listRegs,
                    ListRegUser = listRegUser,
                    ListRegId = listRegId
                };
                result = (listRegs.Count > 0 || listRegId.Count > 0 || listRegUser.Count > 0);
            }
            catch (Exception ex)
            {
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Personalization);
                // Unlike the other handlers, this one shows Message and TargetSite rather than the
                // full exception text.
                ErrorWindow.Show(SaveException(Lang.GetInstance.NamePersonalization) + ex.Message + ex.TargetSite.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Returns true when any of the three saved lists imports successfully.
        /// </summary>
        public async Task<bool> PersonalizationImport()
        {
            bool result;
            // When all three lists are null, nothing is touched and false is returned.
            if (Save.Personalization.ListRegs == null && Save.Personalization.ListRegUser == null && Save.Personalization.ListRegId == null)
            {
                result = false;
            }
            else
            {
                try
                {
                    if (Directory.Exists(PathSave + "\\" + Personalization))
                    {
                        // The slideshow library is copied back whenever the Personalization save
                        // folder exists.
                        await SystemFile.GetInstance.CopyFile(PathSave + "\\" + Personalization + "\\" + SlideshowLibrary, SysFolder.GetInstance.Local + "\\" + LockScreenSlideshow);
                        // Picks the first saved subfolder whose full path contains LockScreen.
                        string userfolder = (from w in Directory.GetDirectories(PathSave + "\\" + Personalization)
                                             where w.Contains("LockScreen")
                                             select w).FirstOrDefault();
                        if (userfolder != null)
                        {
                            // The Restore privilege is held only while the files are copied into
                            // ReadOnly, and is released when the enabler is disposed; overwrite
                            // stays off.
                            using (var privilegeEnabler = new PrivilegeEnabler(Process.GetCurrentProcess(), Privilege.Restore))
                            {
                                await SystemFile.GetInstance.CopyFiles(userfolder, ReadOnly + "\\" + userfolder.Replace(PathSave + "\\" + Personalization + "\\", ""), overwrite: false);
                            }
                        }
                    }
                    // The single | evaluates all three imports, so each list is replayed even when
                    // an earlier one already succeeded.
                    result = (RegEdit.GetInstance.Import(Save.Personalization.ListRegs) | RegEdit.GetInstance.Import(Save.Personalization.ListRegUser) | RegEdit.GetInstance.Import(Save.Personalization.ListRegId));
                    // On Windows 10 builds where New10 is false, TileMigrated is set to 3 after
                    // the import.
                    if (Windows.GetInstance.Now == Windows.Release._10 && !Windows.GetInstance.New10)
                    {
                        RegEdit.GetInstance.SetValue(RegPath.GetInstance.LockScreen, "TileMigrated", 3);
                    }
                }
                catch (Exception ex)
                {
                    ErrorWindow.Show(SaveException(Lang.GetInstance.NamePersonalization) + ex.ToString());
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Returns true only after the folders are copied, the copies renamed and the original
        /// owners written back.
        /// </summary>
        public async Task<bool> AvatarExport()
        {
            try
            {
                string path = PathAvatar;
                if (Directory.Exists(path))
                {
                    DirectoryInfo[] folders = new DirectoryInfo(path).GetDirectories();
                    // Export needs at least one subfolder, and every subfolder must hold more than
                    // one file; otherwise false is returned and the previous save is left
                    // untouched.
                    if (folders.Length >= 1 && folders.Select((DirectoryInfo x) => x.GetFiles().Length > 1).All((bool x) => x))
                    {
                        SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Avatar);
                        // Maps each folder name to its previous owner's SID, so that the second
                        // loop can restore it.
                        Dictionary<string, IdentityReference> oldOwner = new Dictionary<string, IdentityReference>();
                        foreach (DirectoryInfo folder in folders)
                        {
                            // Ownership is moved to Administrators for each folder so its files
                            // can be read. Each folder's previous owner is captured first, and later
                            // written back to it.
                            // A host without file owners (PlatformNotSupportedException) copies
                            // the folder as it is.
                            try
                            {
                                using (new PrivilegeEnabler(Process.GetCurrentProcess(), Privilege.TakeOwnership))
                                {
                                    IdentityReference sid = new SecurityIdentifier(WellKnownSidType.BuiltinAdministratorsSid, null);
                                    DirectoryInfo accountFolder = new DirectoryInfo(path + "\\" + folder.Name);
                                    DirectorySecurity security = accountFolder.GetAccessControl();
                                    oldOwner[folder.Name] = security.GetOwner(typeof(SecurityIdentifier));
                                    security.SetOwner(sid);
                                    accountFolder.SetAccessControl(security);
                                }
                            }
                            catch (PlatformNotSupportedException) { }
                            // Each folder is copied with overwrite on into a subfolder of the same
                            // name in the save.
                            await SystemFile.GetInstance.CopyAllFiles(path + "\\" + folder.Name, PathSave + "\\" + Avatar + "\\" + folder.Name, overwrite: true);
                        }
                        // The renaming runs on a worker thread through Task.Run.
                        await Task.Run(delegate {
                            string[] copies = Directory.GetDirectories(PathSave + "\\" + Avatar);
                            foreach (string copy in copies)
                            {
                                Directory.GetFiles(copy).ToList().ForEach(delegate (string file) {
                                    // The greedy .* removes everything from the first { to the
                                    // last }- in the full path, so {ABC}-Image448.jpg becomes
                                    // Image448.jpg. The file is then moved to that name and its
                                    // attributes are reset to Normal.
                                    string name = new Regex("\\{.*\\}-").Replace(file, "");
                                    File.Move(file, name);
                                    File.SetAttributes(name, FileAttributes.Normal);
                                });
                            }
                        });
                        foreach (DirectoryInfo folder in folders)
                        {
                            try
                            {
                                // The Restore privilege allows the owner to be set back to an
                                // account other than the caller.
                                using (new PrivilegeEnabler(Process.GetCurrentProcess(), Privilege.Restore))
                                {
                                    DirectoryInfo accountFolder = new DirectoryInfo(path + "\\" + folder.Name);
                                    DirectorySecurity security = accountFolder.GetAccessControl();
                                    security.SetOwner(oldOwner[folder.Name]);
                                    accountFolder.SetAccessControl(security);
                                }
                            }
                            catch (PlatformNotSupportedException) { }
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception ex)
            {
                // The partly written Avatar save is removed before the error is shown.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Avatar);
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameAvatar) + ex.ToString());
                return false;
            }
        }
    }
}
