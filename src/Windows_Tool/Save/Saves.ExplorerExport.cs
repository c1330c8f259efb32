/*
 * Backs up the file-manager settings. It copies the recent-folders file into PathSave and, when
 * the tab extension is installed, exports that extension's registry values and reads its command
 * bars and folder groups into an Explorer object stored in Explorer_. Control runs through one try
 * block: the conditional file copy comes first, then, with the Explorer windows closed, a branch
 * on OldQTTabBar either exports a fixed set of keys or reads the layout and Config bytes to decide
 * which bars, views and subkeys to capture. Every exported entry goes into a single list passed by
 * ref to the RegEdit helpers and to GetCommand, while GetCommand and GetGroups report what they
 * find through delegates that overwrite captured local variables. Explorer_ is assigned only at
 * the end of the try block, and the early returns hand back the copy result alone. A thrown
 * exception deletes the copied file, shows the error and returns false.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;

namespace Windows_Tool.Save
{
    public partial class Saves
    {
        /// <summary>
        /// Collects the file-manager settings into Explorer_ and returns true when anything was
        /// captured: the copied recent-folders file, at least one exported registry entry, command
        /// bars or folder groups. Any exception is shown in an error window and the method returns
        /// false.
        /// </summary>
        public async Task<bool> ExplorerExport()
        {
            // result carries the outcome of each exit. The early returns hand it back at once,
            // while the normal path and the catch block both reach the single return at the end.
            bool result;
            try
            {
                bool recentCopied = false;
                // These flags and bytes start as false or zero and change only on the paths that
                // read them, so whatever a path skips is stored in Explorer_ as its starting
                // value.
                bool itbar7Layout = false;
                bool tabBar = false;
                bool tabBarBottom = false;
                bool commandBar = false;
                bool commandBar2 = false;
                bool commandBarV = false;
                bool shellAllFile = false;
                bool shellBackground = false;
                // mode starts at 6, and the fallback for a missing Mode value further down also
                // uses 6. Skipping the read and finding no value therefore both save the same
                // mode.
                byte mode = 6;
                // byte18 is the only layout byte stored by both extension branches. byte36 to
                // byte68 are filled only in the newer-extension branch.
                byte byte18 = 0;
                byte byte36 = 0;
                byte byte48 = 0;
                byte byte60 = 0;
                byte byte68 = 0;
                // Each Command local starts as its default struct value and is replaced only
                // through the setter delegates handed to GetCommand. A bar that is never read
                // leaves its commands at the default, and Explorer_ still stores them.
                Command group = default(Command);
                Command tabs = default(Command);
                Command files = default(Command);
                Command application = default(Command);
                Command newWindow = default(Command);
                Command duplicate = default(Command);
                Command tab = default(Command);
                Command window = default(Command);
                Command left = default(Command);
                Command right = default(Command);
                Command box = default(Command);
                Command copy = default(Command);
                Command topMost = default(Command);
                Command goUp = default(Command);
                Command options = default(Command);
                Command rename = default(Command);
                Command toggleBottom = default(Command);
                Command toggleLeft = default(Command);
                // Locals ending in 2 belong to the second horizontal bar and those ending in V to
                // the vertical bar. The two bar dictionaries use the same keys, but each writes
                // its own locals, so the two bars never overwrite each other.
                Command library2 = default(Command);
                Command PC2 = default(Command);
                Command panel2 = default(Command);
                Command cmd2 = default(Command);
                Command drives2 = default(Command);
                Command libraryV = default(Command);
                Command PCv = default(Command);
                Command panelV = default(Command);
                Command cmdV = default(Command);
                Command drivesV = default(Command);
                // The index strings start empty and are replaced only by the GetGroups callbacks.
                // The saved Groups object reads them after all three GetGroups calls have
                // finished.
                string indexPanel = "";
                string indexTrash = "";
                string indexLibrary = "";
                string indexDocuments = "";
                string indexPictures = "";
                string indexMusic = "";
                string indexVideos = "";
                string indexDesktop = "";
                string indexDownloads = "";
                // commands starts with Null set to true so that, on any path that never reaches
                // the commands block, the final result test counts it as nothing captured.
                Commands commands = new Commands
                {
                    Null = true
                };
                // On the older-extension path, groups stays Null even though that branch exports
                // the Groups key into list. There the result depends on the list count instead.
                Groups groups = new Groups
                {
                    Null = true
                };
                // list is passed by ref to every export, AddOneReg, AddReg and GetCommand call
                // below. Entries from all steps collect in one list in call order, and its count
                // feeds the final result.
                List<Reg> list = new List<Reg>();
                // The copy is awaited inside this using block, so the sizer key stays open until
                // the copy has finished.
                using (RegistryKey sizer = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.Sizer))
                {
                    // A missing registry key or value counts the same as a value whose binary
                    // export contains "01", and both lead to the copy below.
                    object value = sizer?.GetValue("PageSpaceControlSizer");
                    // The check looks for "01" anywhere in the exported text, so it can match
                    // across the boundary between two byte pairs as well as match a whole byte.
                    if (value == null || RegEdit.GetInstance.BinaryExport(value).ToString().Contains("01"))
                    {
                        // recentCopied records only whether this copy succeeded. Every early return below
                        // passes it on as the result, so the recent-folders backup counts even
                        // when none of the tab-extension settings are saved.
                        recentCopied = await SystemFile.GetInstance.CopyFile(SysFolder.GetInstance.Roaming + "\\" + PathExplorer + "\\" + FileExplorerAutomaticDestinations, this.PathSave);
                    }
                }
                // Everything up to the Toolbar export depends on this instance flag. When it is
                // false, control goes straight to building Explorer_.
                if (this.InstalledQTTabBar)
                {
                    // If the extension is flagged as installed but its registry key is missing,
                    // only the copy result is returned. Explorer_ is not assigned on this path.
                    if (Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.QTTabBar) == null)
                    {
                        result = recentCopied;
                        // No exception is raised on this path, so the catch block does not run and
                        // the copied recent-folders file stays in PathSave.
                        return result;
                    }
                    // Explorer windows are closed before anything is read. The settings read next
                    // are taken while no CabinetWClass window is open.
                    this.WindowClose("CabinetWClass");
                    // There is no null check here. If the ShellBrowser key or its ITBar7Layout
                    // value is missing, reading byte 18 below throws into the catch block, which
                    // deletes the recent-folders copy and returns false. The same happens if the
                    // layout has 68 bytes or fewer, because index 68 is read further down.
                    byte[] layout = (byte[])Registry.GetValue("HKEY_CURRENT_USER\\Software\\Microsoft\\Internet Explorer\\Toolbar\\ShellBrowser", "ITBar7Layout", null);
                    // Byte 18 of the layout drives the branch below. Its low two bits also act as
                    // the two command-bar flags for the newer extension.
                    byte18 = layout[18];
                    // OldQTTabBar picks the branch. The older one exports a fixed set of keys,
                    // while the newer one also reads Config, the command bars, the folder groups,
                    // the view mode and more layout bytes.
                    if (this.OldQTTabBar)
                    {
                        // For the older extension, a zero byte 18 stops the save with only the
                        // copy result, and Explorer_ is not assigned.
                        if (byte18 == 0)
                        {
                            // byte18 has already been read at this point, but it is not saved
                            // anywhere, because Explorer_ is not built on this path.
                            result = recentCopied;
                            return result;
                        }
                        // Only the value 1 sets itbar7Layout. Any other non-zero value still
                        // exports the keys but leaves the flag false.
                        itbar7Layout = (byte18 == 1);
                        // ExportKey gets a value list from RegValues along with the key path,
                        // while the ExportKeyAll calls that follow get only a path.
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar, RegValues.GetInstance.QTTabBar, ref list);
                        // This branch exports the Plugins key with the Plugins list, and the newer
                        // branch uses Plugins1043 for the same subkey. The two branches do not
                        // share value lists for it.
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Plugins", RegValues.GetInstance.Plugins, ref list);
                        // Plugins\Paths, Groups and UserApps are exported without a value list.
                        // Groups ends up in list here as exported entries and is not read into a
                        // Groups object.
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Plugins\\Paths", ref list);
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Groups", ref list);
                        // After this export, control goes to the shared Toolbar export. The
                        // command, group, mode, shell-handler and extra layout-byte fields are
                        // never filled for the older extension, so only itbar7Layout and byte18
                        // differ from their starting values.
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\UserApps", ref list);
                    }
                    else
                    {
                        // This also has no null check. A missing Config value throws into the
                        // catch block. Indices 20, 65 and 66 are read below, so config must be
                        // longer than 66 bytes.
                        byte[] config = (byte[])Registry.GetValue(Registry.CurrentUser.Name + "\\" + RegPath.GetInstance.QTTabBar, "Config", null);
                        // Bit 0 of byte 18 marks the first horizontal command bar and bit 1 the
                        // second. For example, a byte 18 value of 3 sets both.
                        commandBar = ((byte18 & 1) != 0);
                        // Only bits 0 and 1 are tested, so higher bits do not matter here. For
                        // example, 6 (binary 110) sets commandBar2 but not commandBar, and 4 sets
                        // neither. The tab-bar test further down reads the whole byte, so a value
                        // of 5 sets commandBar here and tabBar there.
                        commandBar2 = ((byte18 & 2) != 0);
                        // The vertical bar counts as present when byte 20 is in the first set, or
                        // when it is in the second set and byte 66 is 193 or 201. The values in
                        // the second set are those of the first set minus 8.
                        commandBarV = new int[]
                        {
                            40,
                            41,
                            104,
                            105,
                            168,
                            169,
                            232,
                            233
                        }.Contains(config[20]) || ((new int[]
                        {
                            32,
                            33,
                            96,
                            97,
                            160,
                            161,
                            224,
                            225
                        }.Contains(config[20]) && new int[]
                        {
                            193,
                            201
                        }.Contains(config[66])));
                        // The bottom extra view is detected only when byte 65 equals exactly 36.
                        bool extraViewBottom = config[65] == 36;
                        // The left extra view is detected when byte 66 is one of these four
                        // values. Two of them, 193 and 201, also take part in the vertical-bar
                        // test above.
                        bool extraViewLeft = new int[]
                        {
                            161,
                            169,
                            193,
                            201
                        }.Contains(config[66]);
                        // If no bar and no extra view is active and byte 18 is zero, only the copy
                        // result is returned. None of the newer-extension keys are exported on
                        // this path.
                        if (byte18 == 0 && !commandBar && !commandBar2 && !commandBarV && !extraViewBottom && !extraViewLeft)
                        {
                            // Reaching this line needs byte 18 to be zero and every flag to be
                            // false. For example, Config bytes 20 = 33, 65 = 0 and 66 = 0 fail the
                            // vertical-bar test and both view tests, so the method stops here.
                            result = recentCopied;
                            // Explorer_ keeps whatever it held before this call, and the flags
                            // worked out above are dropped.
                            return result;
                        }
                        // From here the steps run in a fixed order, so list receives the desktop
                        // and policy values, the extension's main values and subkeys, then the bar
                        // sizes and width ratios, then whatever GetCommand adds, the Pool subkey,
                        // and at the end the Toolbar values.
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Desktop, RegValues.GetInstance.QTTabBarControlPanelDesktop, ref list);
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, "Software\\Microsoft\\Windows\\CurrentVersion\\Policies\\Explorer", RegValues.GetInstance.PoliciesExplorer, ref list);
                        // The main key is exported with the QTTabBar1043 list here, a different
                        // list from the QTTabBar list used by the older branch.
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar, RegValues.GetInstance.QTTabBar1043, ref list);
                        // BandLayout, Events and Events\Interactive each get their own value list
                        // from RegValues.
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\BandLayout", RegValues.GetInstance.BandLayout, ref list);
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Events", RegValues.GetInstance.Events, ref list);
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Events\\Interactive", RegValues.GetInstance.Interactive, ref list);
                        // Plugins1043 takes the place of the older branch's Plugins list for the
                        // same subkey.
                        RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Plugins", RegValues.GetInstance.Plugins1043, ref list);
                        // Plugins\Paths is exported the same way in both branches, through
                        // ExportKeyAll with no value list.
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\Plugins\\Paths", ref list);
                        // AppLauncher, FolderView\Colors and NoCapturing are exported only in this
                        // branch. The older branch exports UserApps and Groups through
                        // ExportKeyAll instead, and neither of those is passed to ExportKeyAll
                        // here.
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\AppLauncher", ref list);
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\FolderView\\Colors", ref list);
                        RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, RegPath.GetInstance.QTTabBar + "\\NoCapturing", ref list);
                        // This key is opened once and shared by all three BarSize lookups below.
                        // Its subkeys are opened inline and passed straight to AddOneReg.
                        using (RegistryKey explorerBars = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Internet Explorer\\Explorer Bars"))
                        {
                            // Without the Explorer Bars key, no bar size and no Volatile
                            // width-ratio entry is saved, even when an extra view or the vertical
                            // bar is active.
                            if (explorerBars != null)
                            {
                                // Each bar size is only saved for a part of the layout that the
                                // flags above found to be active.
                                if (commandBarV)
                                {
                                    // Only the vertical bar's size depends on commandBarV. The two
                                    // extra-view sizes below follow their own flags.
                                    RegEdit.GetInstance.AddOneReg(explorerBars.OpenSubKey("{D2BF470E-ED1C-487F-A888-2BD8835EB6CE}"), "BarSize", ref list);
                                }
                                // A missing Volatile key gives no width ratios, so no entry is added
                                // for it.
                                using (RegistryKey volatileKey = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.QTTabBar + "\\Volatile"))
                                {
                                    // widthRatios collects the width-ratio values, which are then
                                    // written as one Reg entry under the Volatile key.
                                    List<NameValueKind> widthRatios = new List<NameValueKind>();
                                    // For example, with Config byte 65 = 36 and byte 66 = 0, only
                                    // this branch runs: one width ratio goes into widthRatios and
                                    // one bar size into list.
                                    if (extraViewBottom)
                                    {
                                        // volatileKey is passed exactly as it was opened, whether
                                        // or not the Volatile subkey exists, and the value is
                                        // requested as a string kind.
                                        RegEdit.GetInstance.AddValue(volatileKey, "ExtraViewWidthRatio2nd", RegistryValueKind.String, ref widthRatios);
                                        // The bar size goes straight into list, while the width
                                        // ratio waits in widthRatios until the AddReg call below.
                                        RegEdit.GetInstance.AddOneReg(explorerBars.OpenSubKey("{07E520A6-15F9-4D0F-A577-74945ABDC1DE}"), "BarSize", ref list);
                                    }
                                    // This is a separate if, not an else, so both extra views can
                                    // be saved in one pass. In that case the single Volatile entry
                                    // holds two width ratios and list gets two bar sizes.
                                    if (extraViewLeft)
                                    {
                                        RegEdit.GetInstance.AddValue(volatileKey, "ExtraViewWidthRatio3rd", RegistryValueKind.String, ref widthRatios);
                                        // Like the bottom view, the left view takes its size from
                                        // its own subkey of Explorer Bars.
                                        RegEdit.GetInstance.AddOneReg(explorerBars.OpenSubKey("{417642BF-B6AF-4790-994C-A39A1C840DFD}"), "BarSize", ref list);
                                    }
                                    // This entry is added even when neither extra view is active,
                                    // in which case widthRatios is empty.
                                    RegEdit.GetInstance.AddReg(volatileKey?.Name, widthRatios, ref list);
                                }
                            }
                        }
                        // The Commands key and its Horizontal1st, Horizontal2nd and Vertical
                        // subkeys are opened without null checks, so a missing key throws here.
                        using (RegistryKey commandsKey = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.QTTabBar + "\\Commands"))
                        {
                            // Each dictionary maps an entry id in the bar to setters for its
                            // command. A setter replaces the captured local struct, so the values
                            // are only final once GetCommand returns. The returned list is stored
                            // as the separators, and a null list marks a bar that was not read.
                            List<string> separators = commandBar ? this.GetCommand(commandsKey.OpenSubKey("Horizontal1st"), "CommandID", new Dictionary<string, CommandDic>
                            {
                                {
                                    "3",
                                    new CommandDic
                                    {
                                        DefaultPath = "0001",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // The third argument to ActionCommand is 14 for every
                                            // command in the first horizontal bar, 95 in the
                                            // second bar and 94 in the vertical bar. The two
                                            // extra-view toggles use 91.
                                            group = this.ActionCommand(_path, group, 14);
                                        }),
                                        DefaultText = "Groups",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            // Each entry supplies one setter per field it can
                                            // change, and GetCommand decides which ones to call. A
                                            // field whose setter is never called keeps the value
                                            // it had in the default Command.
                                            group = this.ActionText(_text, group, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            group = this.ActionIcon(_icon, group);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            // The delegate types fix what GetCommand must pass: a
                                            // string for path, text and icon, a bool for show, an
                                            // int for keyboard and, where present, a CommandEnum
                                            // for the button.
                                            group = this.ActionShow(_show, group);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            group = this.ActionKeyboard(_keyboard, group);
                                        })
                                    }
                                },
                                {
                                    "4",
                                    new CommandDic
                                    {
                                        DefaultPath = "0002",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // If GetCommand calls several setters for this entry,
                                            // each one receives the Command that the previous
                                            // setter stored in tabs. The changes therefore add up
                                            // instead of starting again from the default.
                                            tabs = this.ActionCommand(_path, tabs, 14);
                                        }),
                                        DefaultText = "Recent Tabs",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            tabs = this.ActionText(_text, tabs, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            tabs = this.ActionIcon(_icon, tabs);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            tabs = this.ActionShow(_show, tabs);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            tabs = this.ActionKeyboard(_keyboard, tabs);
                                        })
                                    }
                                },
                                {
                                    "20",
                                    new CommandDic
                                    {
                                        DefaultPath = "0003",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // Key 20 sits third in this dictionary with
                                            // DefaultPath 0003, ahead of key 5 with 0004. The
                                            // DefaultPath values follow the order of the entries,
                                            // not the numeric order of their keys.
                                            files = this.ActionCommand(_path, files, 14);
                                        }),
                                        DefaultText = "Recent Files",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            files = this.ActionText(_text, files, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            files = this.ActionIcon(_icon, files);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            files = this.ActionShow(_show, files);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            files = this.ActionKeyboard(_keyboard, files);
                                        })
                                    }
                                },
                                {
                                    "5",
                                    new CommandDic
                                    {
                                        DefaultPath = "0004",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            application = this.ActionCommand(_path, application, 14);
                                        }),
                                        DefaultText = "Application launcher",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            application = this.ActionText(_text, application, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            application = this.ActionIcon(_icon, application);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            application = this.ActionShow(_show, application);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            application = this.ActionKeyboard(_keyboard, application);
                                        })
                                    }
                                },
                                {
                                    "6",
                                    new CommandDic
                                    {
                                        DefaultPath = "0006",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            newWindow = this.ActionCommand(_path, newWindow, 14);
                                        }),
                                        DefaultText = "New window",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            newWindow = this.ActionText(_text, newWindow, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            newWindow = this.ActionIcon(_icon, newWindow);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            newWindow = this.ActionShow(_show, newWindow);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            newWindow = this.ActionKeyboard(_keyboard, newWindow);
                                        })
                                    }
                                },
                                {
                                    "7",
                                    new CommandDic
                                    {
                                        DefaultPath = "0007",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            duplicate = this.ActionCommand(_path, duplicate, 14);
                                        }),
                                        DefaultText = "Duplicate active tab",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            duplicate = this.ActionText(_text, duplicate, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            duplicate = this.ActionIcon(_icon, duplicate);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            duplicate = this.ActionShow(_show, duplicate);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            duplicate = this.ActionKeyboard(_keyboard, duplicate);
                                        })
                                    }
                                },
                                {
                                    "11",
                                    new CommandDic
                                    {
                                        DefaultPath = "0009",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            tab = this.ActionCommand(_path, tab, 14);
                                        }),
                                        DefaultText = "Close tab",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            // This is the only command whose text is handled with
                                            // the flag set to true.
                                            tab = this.ActionText(_text, tab, true);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            tab = this.ActionIcon(_icon, tab);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            tab = this.ActionShow(_show, tab);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            tab = this.ActionKeyboard(_keyboard, tab);
                                        })
                                    }
                                },
                                {
                                    "13",
                                    new CommandDic
                                    {
                                        DefaultPath = "0010",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            window = this.ActionCommand(_path, window, 14);
                                        }),
                                        DefaultText = "Close window",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            window = this.ActionText(_text, window, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            window = this.ActionIcon(_icon, window);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            window = this.ActionShow(_show, window);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            window = this.ActionKeyboard(_keyboard, window);
                                        })
                                    }
                                },
                                {
                                    "14",
                                    new CommandDic
                                    {
                                        DefaultPath = "0011",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            left = this.ActionCommand(_path, left, 14);
                                        }),
                                        DefaultText = "Close left",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            left = this.ActionText(_text, left, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            left = this.ActionIcon(_icon, left);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            left = this.ActionShow(_show, left);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            left = this.ActionKeyboard(_keyboard, left);
                                        })
                                    }
                                },
                                {
                                    "15",
                                    new CommandDic
                                    {
                                        DefaultPath = "0012",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            right = this.ActionCommand(_path, right, 14);
                                        }),
                                        DefaultText = "Close right",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            right = this.ActionText(_text, right, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            right = this.ActionIcon(_icon, right);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            right = this.ActionShow(_show, right);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            right = this.ActionKeyboard(_keyboard, right);
                                        })
                                    }
                                },
                                {
                                    "23",
                                    new CommandDic
                                    {
                                        DefaultPath = "0014",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            box = this.ActionCommand(_path, box, 14);
                                        }),
                                        DefaultText = "Filter Box",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            box = this.ActionText(_text, box, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            box = this.ActionIcon(_icon, box);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            box = this.ActionShow(_show, box);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            box = this.ActionKeyboard(_keyboard, box);
                                        })
                                    }
                                },
                                {
                                    "9",
                                    new CommandDic
                                    {
                                        DefaultPath = "0015",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            copy = this.ActionCommand(_path, copy, 14);
                                        }),
                                        DefaultText = "Copy Tool",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            copy = this.ActionText(_text, copy, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            copy = this.ActionIcon(_icon, copy);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            copy = this.ActionShow(_show, copy);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            copy = this.ActionKeyboard(_keyboard, copy);
                                        })
                                    }
                                },
                                {
                                    "10",
                                    new CommandDic
                                    {
                                        DefaultPath = "0016",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            topMost = this.ActionCommand(_path, topMost, 14);
                                        }),
                                        DefaultText = "TopMost",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            topMost = this.ActionText(_text, topMost, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            topMost = this.ActionIcon(_icon, topMost);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            topMost = this.ActionShow(_show, topMost);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            topMost = this.ActionKeyboard(_keyboard, topMost);
                                        })
                                    }
                                },
                                {
                                    "16",
                                    new CommandDic
                                    {
                                        DefaultPath = "0017",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            goUp = this.ActionCommand(_path, goUp, 14);
                                        }),
                                        DefaultText = "Go up one level",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            goUp = this.ActionText(_text, goUp, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            goUp = this.ActionIcon(_icon, goUp);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            goUp = this.ActionShow(_show, goUp);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            goUp = this.ActionKeyboard(_keyboard, goUp);
                                        })
                                    }
                                },
                                {
                                    "19",
                                    new CommandDic
                                    {
                                        DefaultPath = "0018",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            options = this.ActionCommand(_path, options, 14);
                                        }),
                                        DefaultText = "Options",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            options = this.ActionText(_text, options, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            options = this.ActionIcon(_icon, options);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            options = this.ActionShow(_show, options);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            options = this.ActionKeyboard(_keyboard, options);
                                        })
                                    }
                                },
                                {
                                    "121",
                                    new CommandDic
                                    {
                                        DefaultPath = "0020",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // rename is the first entry in this bar with a
                                            // DefaultIcon and a button setter. Every entry before
                                            // it leaves DefaultIcon null and has no SetButton.
                                            rename = this.ActionCommand(_path, rename, 14);
                                        }),
                                        DefaultText = "Rename...",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            rename = this.ActionText(_text, rename, false);
                                        }),
                                        DefaultIcon = "133",
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            rename = this.ActionIcon(_icon, rename);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            rename = this.ActionShow(_show, rename);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            rename = this.ActionKeyboard(_keyboard, rename);
                                        }),
                                        DefaultButton = CommandEnum.Button,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            // Entries that set neither DefaultButton nor SetButton
                                            // leave those CommandDic members at their defaults. In
                                            // this bar, only rename and the two extra-view toggles
                                            // set them, each with Button as the default.
                                            rename = this.ActionButton(_button, rename);
                                        })
                                    }
                                },
                                {
                                    "38_bottom",
                                    new CommandDic
                                    {
                                        DefaultPath = "0021",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // The toggle entries are read whenever the first bar
                                            // is read, even if extraViewBottom and extraViewLeft
                                            // are both false. Those two flags gate only the bar
                                            // sizes and width ratios.
                                            toggleBottom = this.ActionCommand(_path, toggleBottom, 91);
                                        }),
                                        DefaultText = "Toggle Extra View (bottom)",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            toggleBottom = this.ActionText(_text, toggleBottom, false);
                                        }),
                                        DefaultIcon = "256",
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            toggleBottom = this.ActionIcon(_icon, toggleBottom);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            toggleBottom = this.ActionShow(_show, toggleBottom);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            toggleBottom = this.ActionKeyboard(_keyboard, toggleBottom);
                                        }),
                                        DefaultButton = CommandEnum.Button,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            toggleBottom = this.ActionButton(_button, toggleBottom);
                                        })
                                    }
                                },
                                {
                                    "38_left",
                                    new CommandDic
                                    {
                                        DefaultPath = "0022",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // The two toggles differ only in key suffix,
                                            // DefaultPath, DefaultText and DefaultIcon. They write
                                            // to separate locals so both can be kept.
                                            toggleLeft = this.ActionCommand(_path, toggleLeft, 91);
                                        }),
                                        DefaultText = "Toggle Extra View (left)",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            toggleLeft = this.ActionText(_text, toggleLeft, false);
                                        }),
                                        DefaultIcon = "252",
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            toggleLeft = this.ActionIcon(_icon, toggleLeft);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            toggleLeft = this.ActionShow(_show, toggleLeft);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            toggleLeft = this.ActionKeyboard(_keyboard, toggleLeft);
                                        }),
                                        DefaultButton = CommandEnum.Button,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            toggleLeft = this.ActionButton(_button, toggleLeft);
                                        })
                                    }
                                }
                            }, ref list) : null;
                            // The second horizontal bar and the vertical bar match their entries
                            // by "Path" rather than "CommandID". The empty-string key is used for
                            // the drives entry, which has no default text.
                            List<string> separators2 = commandBar2 ? this.GetCommand(commandsKey.OpenSubKey("Horizontal2nd"), "Path", new Dictionary<string, CommandDic>
                            {
                                {
                                    "::{031E4825-7B94-4DC3-B131-E946B44C8DD5}",
                                    new CommandDic
                                    {
                                        DefaultPath = "0001",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // This entry and the first vertical-bar entry share
                                            // the same dictionary key but fill library2 and
                                            // libraryV, so one registry path is saved separately
                                            // for each bar. The same holds for the PC, panel, cmd
                                            // and drives entries.
                                            library2 = this.ActionCommand(_path, library2, 95);
                                        }),
                                        DefaultText = "",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            library2 = this.ActionText(_text, library2, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            library2 = this.ActionIcon(_icon, library2);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            library2 = this.ActionShow(_show, library2);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            library2 = this.ActionKeyboard(_keyboard, library2);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            // Split is the default button kind for every entry in
                                            // this bar except cmd, whose default is Button.
                                            library2 = this.ActionButton(_button, library2);
                                        })
                                    }
                                },
                                {
                                    "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}",
                                    new CommandDic
                                    {
                                        DefaultPath = "0002",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            PC2 = this.ActionCommand(_path, PC2, 95);
                                        }),
                                        DefaultText = "",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            PC2 = this.ActionText(_text, PC2, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            PC2 = this.ActionIcon(_icon, PC2);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            PC2 = this.ActionShow(_show, PC2);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            PC2 = this.ActionKeyboard(_keyboard, PC2);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            PC2 = this.ActionButton(_button, PC2);
                                        })
                                    }
                                },
                                {
                                    "::{26EE0668-A00A-44D7-9371-BEB064C98683}",
                                    new CommandDic
                                    {
                                        DefaultPath = "0003",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            panel2 = this.ActionCommand(_path, panel2, 95);
                                        }),
                                        DefaultText = "",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            panel2 = this.ActionText(_text, panel2, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            panel2 = this.ActionIcon(_icon, panel2);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            panel2 = this.ActionShow(_show, panel2);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            panel2 = this.ActionKeyboard(_keyboard, panel2);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            panel2 = this.ActionButton(_button, panel2);
                                        })
                                    }
                                },
                                {
                                    "%windir%\\system32\\cmd.exe",
                                    new CommandDic
                                    {
                                        DefaultPath = "0004",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // cmd is the only entry in this bar whose DefaultText
                                            // is a non-empty string.
                                            cmd2 = this.ActionCommand(_path, cmd2, 95);
                                        }),
                                        DefaultText = "cmd",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            cmd2 = this.ActionText(_text, cmd2, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            cmd2 = this.ActionIcon(_icon, cmd2);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            cmd2 = this.ActionShow(_show, cmd2);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            cmd2 = this.ActionKeyboard(_keyboard, cmd2);
                                        }),
                                        DefaultButton = CommandEnum.Button,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            cmd2 = this.ActionButton(_button, cmd2);
                                        })
                                    }
                                },
                                {
                                    "",
                                    new CommandDic
                                    {
                                        DefaultPath = "0005",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            drives2 = this.ActionCommand(_path, drives2, 95);
                                        }),
                                        DefaultText = null,
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            drives2 = this.ActionText(_text, drives2, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            drives2 = this.ActionIcon(_icon, drives2);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            drives2 = this.ActionShow(_show, drives2);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            drives2 = this.ActionKeyboard(_keyboard, drives2);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            drives2 = this.ActionButton(_button, drives2);
                                        })
                                    }
                                }
                            }, ref list) : null;
                            // The vertical bar is read only when commandBarV is true, and the same
                            // flag decides whether its BarSize was saved above. When Explorer Bars
                            // exists, the size and the command list are therefore saved together
                            // or not at all. If Commands has no Vertical subkey, OpenSubKey
                            // returns null and GetCommand receives that null.
                            List<string> separatorsV = commandBarV ? this.GetCommand(commandsKey.OpenSubKey("Vertical"), "Path", new Dictionary<string, CommandDic>
                            {
                                {
                                    "::{031E4825-7B94-4DC3-B131-E946B44C8DD5}",
                                    new CommandDic
                                    {
                                        DefaultPath = "0001",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            // The vertical dictionary repeats the second bar's
                                            // keys, default paths, texts and button kinds. Only
                                            // the number passed to ActionCommand and the target
                                            // locals differ.
                                            libraryV = this.ActionCommand(_path, libraryV, 94);
                                        }),
                                        DefaultText = "",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            libraryV = this.ActionText(_text, libraryV, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            libraryV = this.ActionIcon(_icon, libraryV);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            libraryV = this.ActionShow(_show, libraryV);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            libraryV = this.ActionKeyboard(_keyboard, libraryV);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            libraryV = this.ActionButton(_button, libraryV);
                                        })
                                    }
                                },
                                {
                                    "::{20D04FE0-3AEA-1069-A2D8-08002B30309D}",
                                    new CommandDic
                                    {
                                        DefaultPath = "0002",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            PCv = this.ActionCommand(_path, PCv, 94);
                                        }),
                                        DefaultText = "",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            PCv = this.ActionText(_text, PCv, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            PCv = this.ActionIcon(_icon, PCv);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            PCv = this.ActionShow(_show, PCv);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            PCv = this.ActionKeyboard(_keyboard, PCv);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            PCv = this.ActionButton(_button, PCv);
                                        })
                                    }
                                },
                                {
                                    "::{26EE0668-A00A-44D7-9371-BEB064C98683}",
                                    new CommandDic
                                    {
                                        DefaultPath = "0003",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            panelV = this.ActionCommand(_path, panelV, 94);
                                        }),
                                        DefaultText = "",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            panelV = this.ActionText(_text, panelV, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            panelV = this.ActionIcon(_icon, panelV);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            panelV = this.ActionShow(_show, panelV);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            panelV = this.ActionKeyboard(_keyboard, panelV);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            panelV = this.ActionButton(_button, panelV);
                                        })
                                    }
                                },
                                {
                                    "%windir%\\system32\\cmd.exe",
                                    new CommandDic
                                    {
                                        DefaultPath = "0004",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            cmdV = this.ActionCommand(_path, cmdV, 94);
                                        }),
                                        DefaultText = "cmd",
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            cmdV = this.ActionText(_text, cmdV, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            cmdV = this.ActionIcon(_icon, cmdV);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            cmdV = this.ActionShow(_show, cmdV);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            cmdV = this.ActionKeyboard(_keyboard, cmdV);
                                        }),
                                        DefaultButton = CommandEnum.Button,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            cmdV = this.ActionButton(_button, cmdV);
                                        })
                                    }
                                },
                                {
                                    "",
                                    new CommandDic
                                    {
                                        DefaultPath = "0005",
                                        SetPath = new Action<string>(delegate (string _path)
                                        {
                                            drivesV = this.ActionCommand(_path, drivesV, 94);
                                        }),
                                        DefaultText = null,
                                        SetText = new Action<string>(delegate (string _text)
                                        {
                                            drivesV = this.ActionText(_text, drivesV, false);
                                        }),
                                        DefaultIcon = null,
                                        SetIcon = new Action<string>(delegate (string _icon)
                                        {
                                            drivesV = this.ActionIcon(_icon, drivesV);
                                        }),
                                        SetShow = new Action<bool>(delegate (bool _show)
                                        {
                                            drivesV = this.ActionShow(_show, drivesV);
                                        }),
                                        SetKeyboard = new Action<int>(delegate (int _keyboard)
                                        {
                                            drivesV = this.ActionKeyboard(_keyboard, drivesV);
                                        }),
                                        DefaultButton = CommandEnum.Split,
                                        SetButton = new Action<CommandEnum>(delegate (CommandEnum _button)
                                        {
                                            drivesV = this.ActionButton(_button, drivesV);
                                        })
                                    }
                                }
                            }, ref list) : null;
                            // The Pool subkey is exported whole and is not parsed into commands.
                            RegEdit.GetInstance.ExportKeyAll(commandsKey, "Pool", ref list);
                            // Null is true only when none of the three bars was read. The NullBar
                            // flags record each bar on its own.
                            commands = new Commands
                            {
                                Null = (separators == null && separators2 == null && separatorsV == null),
                                NullBar = (separators == null),
                                NullBar2 = (separators2 == null),
                                NullBarV = (separatorsV == null),
                                Groups = group,
                                Tabs = tabs,
                                Files = files,
                                Application = application,
                                New = newWindow,
                                Duplicate = duplicate,
                                Tab = tab,
                                Window = window,
                                Left = left,
                                Right = right,
                                Box = box,
                                Copy = copy,
                                TopMost = topMost,
                                GoUp = goUp,
                                Options = options,
                                Rename = rename,
                                ToggleBottom = toggleBottom,
                                ToggleLeft = toggleLeft,
                                Separators = separators,
                                Library2 = library2,
                                PC2 = PC2,
                                Panel2 = panel2,
                                Cmd2 = cmd2,
                                Drives2 = drives2,
                                Separators2 = separators2,
                                LibraryV = libraryV,
                                PCv = PCv,
                                PanelV = panelV,
                                CmdV = cmdV,
                                DrivesV = drivesV,
                                SeparatorsV = separatorsV
                            };
                        }
                        // This block runs even when the Groups key is missing. In that case groupValues and
                        // subKeys become null through the ?. operator, while Null is still set to
                        // false.
                        using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.QTTabBar + "\\Groups"))
                        {
                            // StringNoQuotes is built with ToString on the value, so a value that
                            // is null throws here.
                            List<NameValueKind> groupValues = key?.GetValueNames().Select((string v) => new NameValueKind
                            {
                                Name = v,
                                Value = key.GetValue(v),
                                Kind = key.GetValueKind(v),
                                Binary = RegEdit.GetInstance.BinaryExport(key.GetValue(v)),
                                StringNoQuotes = key.GetValue(v).ToString().Replace("\"", "")
                            }).ToList();
                            // The Drives, System folders and User folders subkeys are read by
                            // GetGroups. When a known path is found, its index is reported through
                            // the matching callback, and any index that is not found stays an
                            // empty string.
                            List<NameValueKind> drives = this.GetGroups(key, "Drives", null);
                            // The Drives subkey above is read with no callback map, so no index is
                            // kept for it. Here two paths are watched, and their indexes go to
                            // indexPanel and indexTrash.
                            List<NameValueKind> systemFolders = this.GetGroups(key, "System folders", new Dictionary<string, Action<string>>
                            {
                                {
                                    "::{26EE0668-A00A-44D7-9371-BEB064C98683}",
                                    new Action<string>(delegate (string _index)
                                    {
                                        // The callback writes the captured local directly rather
                                        // than returning a value, so GetGroups can report an index
                                        // while it builds its own list.
                                        indexPanel = _index;
                                    })
                                },
                                {
                                    "::{645FF040-5081-101B-9F08-00AA002F954E}",
                                    new Action<string>(delegate (string _index)
                                    {
                                        // If a path is reported more than once, the last report
                                        // wins, because each call overwrites the local.
                                        indexTrash = _index;
                                    })
                                }
                            });
                            // Six of the seven keys are full paths built from
                            // SysFolder.UserProfile when this dictionary is created, so they use
                            // the current user's profile folder at that moment.
                            List<NameValueKind> userFolders = this.GetGroups(key, "User folders", new Dictionary<string, Action<string>>
                            {
                                {
                                    "::{031E4825-7B94-4DC3-B131-E946B44C8DD5}",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexLibrary = _index;
                                    })
                                },
                                {
                                    SysFolder.GetInstance.UserProfile + "\\Documents",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexDocuments = _index;
                                    })
                                },
                                {
                                    SysFolder.GetInstance.UserProfile + "\\Pictures",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexPictures = _index;
                                    })
                                },
                                {
                                    SysFolder.GetInstance.UserProfile + "\\Music",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexMusic = _index;
                                    })
                                },
                                {
                                    SysFolder.GetInstance.UserProfile + "\\Videos",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexVideos = _index;
                                    })
                                },
                                {
                                    SysFolder.GetInstance.UserProfile + "\\Desktop",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexDesktop = _index;
                                    })
                                },
                                {
                                    SysFolder.GetInstance.UserProfile + "\\Downloads",
                                    new Action<string>(delegate (string _index)
                                    {
                                        indexDownloads = _index;
                                    })
                                }
                            });
                            // All other subkeys of Groups (key names match without case, as in the
                            // registry) are saved as raw Reg entries. A subkey that fails to open
                            // still gives a Reg with no path and no values.
                            List<Reg> subKeys = key?.GetSubKeyNames().Where((string w) => !new[] { "Drives", "System folders", "User folders" }.Contains(w, StringComparer.OrdinalIgnoreCase)).Select(delegate (string v)
                            {
                                Reg reg = new Reg();
                                // The path is rebuilt from RegPath rather than taken from key, and
                                // each subkey is opened again from Registry.CurrentUser by its
                                // full path.
                                string groupsPath = RegPath.GetInstance.QTTabBar + "\\Groups\\";
                                // A name returned by GetSubKeyNames is looked up again here. A
                                // subkey removed between the two calls gives null and so yields
                                // the empty Reg.
                                RegistryKey subKey = Registry.CurrentUser.OpenSubKey(groupsPath + v);
                                if (subKey != null)
                                {
                                    reg.Key = groupsPath + v;
                                    // Unlike the Groups values read above, these entries set no
                                    // StringNoQuotes, so that member keeps its default.
                                    reg.Values = (from w in subKey.GetValueNames()
                                                  select new NameValueKind
                                                  {
                                                      Name = w,
                                                      Value = subKey.GetValue(w),
                                                      Kind = subKey.GetValueKind(w),
                                                      Binary = RegEdit.GetInstance.BinaryExport(subKey.GetValue(w))
                                                  }).ToList();
                                }
                                // ToList has already run the query by this point, so all values
                                // have been read before the subkey is disposed.
                                subKey?.Dispose();
                                return reg;
                            }).ToList();
                            // Groups is built only after all three GetGroups calls have returned,
                            // so every index local holds its final value here.
                            groups = new Groups
                            {
                                Null = false,
                                IndexPanel = indexPanel,
                                IndexTrash = indexTrash,
                                IndexLibrary = indexLibrary,
                                IndexDocuments = indexDocuments,
                                IndexPictures = indexPictures,
                                IndexMusic = indexMusic,
                                IndexVideos = indexVideos,
                                IndexDesktop = indexDesktop,
                                IndexDownloads = indexDownloads,
                                Group = groupValues,
                                Drives = drives,
                                SystemFolders = systemFolders,
                                UserFolders = userFolders,
                                SubKey = subKeys
                            };
                        }
                        // The tab-bar position flags are only filled in on Windows 10 when
                        // NewQTTabBar is not set, and they stay false everywhere else. Values 4 to
                        // 7 and 15 mean the top tab bar, and values 8 to 11 and 3 mean the bottom
                        // one. For example, a value of 15 sets only the top flag, while a value of
                        // 3 sets only the bottom flag.
                        if (Windows.GetInstance.Now == Windows.Release._10 && !Saves.NewQTTabBar)
                        {
                            // A byte 18 value of 3 sets tabBarBottom and, because bits 0 and 1 are
                            // both set, both horizontal command-bar flags as well.
                            tabBar = (byte18 >= 4 && byte18 <= 7) || byte18 == 15;
                            // Values 0 to 2, 12 to 14 and anything above 15 set neither tab-bar
                            // flag.
                            tabBarBottom = (byte18 >= 8 && byte18 <= 11) || byte18 == 3;
                        }
                        // The view mode is only read when an extra view is active. A missing bag
                        // or Mode value falls back to 6, the same value mode starts with.
                        if (extraViewBottom | extraViewLeft)
                        {
                            // PathBags from this instance is appended under the Shell path, so
                            // Mode is read from whichever bag that property names.
                            object modeValue = Registry.GetValue("HKEY_CURRENT_USER\\Software\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\Shell\\" + this.PathBags, "Mode", null);
                            // Registry.GetValue returns null when the key is missing and, with
                            // null as its default, also when only the value is missing. Both cases
                            // take this fallback.
                            if (modeValue == null)
                            {
                                // The fallback is a boxed int, which Convert.ToByte accepts.
                                modeValue = 6;
                            }
                            // Convert.ToByte throws if the stored Mode value is outside the range
                            // 0 to 255.
                            mode = Convert.ToByte(modeValue);
                        }
                        // These raw layout bytes are saved so the layout can be written back
                        // later. They are only captured for the newer extension and stay zero
                        // otherwise.
                        byte36 = layout[36];
                        // These bytes come from the same layout array that was read right after
                        // the windows were closed. The registry is not read a second time.
                        byte48 = layout[48];
                        byte60 = layout[60];
                        byte68 = layout[68];
                        // These only record whether the context-menu handler keys exist. Their
                        // contents are not exported.
                        shellAllFile = (Registry.CurrentUser.OpenSubKey("Software\\Classes\\AllFilesystemObjects\\shellex\\ContextMenuHandlers\\QTTabBar") != null);
                        // Both checks look only under the current user's Classes key.
                        shellBackground = (Registry.CurrentUser.OpenSubKey("Software\\Classes\\Directory\\Background\\shellex\\ContextMenuHandlers\\QTTabBar") != null);
                    }
                    // The Toolbar values are exported in both extension branches, but not when the
                    // extension is not installed.
                    RegEdit.GetInstance.ExportKey(Registry.CurrentUser, "Software\\Microsoft\\Internet Explorer\\Toolbar", RegValues.GetInstance.Toolbar, ref list);
                }
                // When the extension is not installed, this holds default values and an empty
                // list, so the result depends only on the file copy.
                this.Explorer_ = new Explorer
                {
                    ITBar7Layout = itbar7Layout,
                    TabBar = tabBar,
                    TabBarBottom = tabBarBottom,
                    CommandBar = commandBar,
                    CommandBar2 = commandBar2,
                    CommandBarV = commandBarV,
                    ShellAllFile = shellAllFile,
                    ShellBackground = shellBackground,
                    Mode = mode,
                    Byte18 = byte18,
                    Byte36 = byte36,
                    Byte48 = byte48,
                    Byte60 = byte60,
                    Byte68 = byte68,
                    Commands = commands,
                    Groups = groups,
                    ListRegs = list
                };
                // The Groups object is set to not-null whenever the newer-extension path reaches
                // the groups block, so on that path this result is true even when nothing else was
                // captured.
                result = (recentCopied || list.Count > 0 || !commands.Null || !groups.Null);
            }
            catch (Exception ex)
            {
                // On any failure, a partial backup is undone by deleting the copied recent-folders
                // file.
                File.Delete(this.PathSave + "\\" + FileExplorerAutomaticDestinations);
                // SaveException receives the localized Explorer name, and the full exception text,
                // stack trace included, is appended to it.
                ErrorWindow.Show(this.SaveException(Lang.GetInstance.NameExplorer) + ex.ToString());
                // The result is false even if recentCopied was true before the failure, in line
                // with the copied file having just been deleted.
                result = false;
            }
            // This single return serves both the normal path and the catch block. The early
            // returns leave from inside the try block.
            return result;
        }
    }
}
