/*
 * Sends the Windows settings groups of Saves through a full export and import. Open points the
 * backup at a temp folder and checks the disk. RoundTrip exports, writes the backup file, lets the
 * test change the live state, checks the folder, rereads the file and imports. Each test then
 * checks that the state from before the change is back. Set, Get and Write make and read registry
 * values and files. Other tests cover the add-on's command records, file deletion in a child
 * process without root's read rights, compression and the backup path.
 */
using Microsoft.Win32;
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Windows_Tool.Lib;
using Windows_Tool.Save;
using Xunit;

namespace Windows_Tool.Tests
{
    public class SaveTests
    {
        /// <summary>
        /// The backup folder; scratch files such as the wallpaper and the linked folder go beside
        /// it, one level up.
        /// </summary>
        static readonly string Root = Path.Combine(Path.GetTempPath(), "wt-saves");
        /// <summary>
        /// Taken from Environment, so tests build the same paths a user's profile would have.
        /// </summary>
        static readonly string Roaming = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// The key several tests change and then expect back.
        /// </summary>
        const string Advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

        static Saves Open()
        {
            // Every test opens the key under MyPath itself before touching RegValue.
            RegValue.GetInstance.BasicKey = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.MyPath);
            Windows.GetInstance.Check();
            // Reset on every call, so the path test's changes do not carry over.
            RegValue.GetInstance.PathBackup = Root;
            Assert.True(Saves.GetInstance.CheckDisk());
            return Saves.GetInstance;
        }

        static async Task RoundTrip(Func<Saves, Task<bool>> export, Action change, Func<Saves, Task<bool>> import)
        {
            Saves saves = Open();
            Assert.True(await export(saves));
            await saves.WriteFile();
            change();
            // The folder has to pass its check after the change and before the reread.
            Assert.True(saves.CheckDir());
            // The import then works from the file just written, not from the export's results.
            await saves.ReadFile();
            Assert.True(await import(saves));
        }

        /// <summary>
        /// Registry.SetValue creates missing keys. An int is stored as a DWORD and a string as a
        /// string, which is why tests compare 1 against "2".
        /// </summary>
        static void Set(string key, string name, object value) => Registry.SetValue(@"HKEY_CURRENT_USER\" + key, name, value);
        /// <summary>
        /// Returns null when the key or the value is missing.
        /// </summary>
        static object Get(string key, string name) => Registry.GetValue(@"HKEY_CURRENT_USER\" + key, name, null);

        static string Write(string file, string text = "x")
        {
            // Missing folders are made first, so any path can be given.
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, text);
            return file;
        }

        [Fact]
        public async Task DesktopRoundTrip()
        {
            string desktop = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
            string note = Write(Path.Combine(desktop, "note.txt"), "desk");
            string link = Path.Combine(desktop, "Folder link"), folder = Path.GetFullPath(Path.Combine(Root, "..", "linked"));
            Write(Path.Combine(folder, "inside.txt"), "linked");
            // The symbolic link is made only when it is not there yet, since a failed run may
            // leave it behind.
            if (!Directory.Exists(link)) System.Diagnostics.Process.Start("ln", "-s \"" + folder + "\" \"" + link + "\"").WaitForExit();
            string wallpaper = Write(Path.Combine(Root, "..", "wall.jpg"));
            // The wallpaper points at a file that exists, and the import has to write back exactly
            // this path.
            Set(@"Control Panel\Desktop", "WallPaper", wallpaper);
            // The same monitors as at the export raise no question; one would be answered Cancel.
            _ = Task.Run(() =>
            {
                // Polls up to 100 times, 100 ms apart, for a modal form, for about ten seconds in
                // all.
                for (int i = 0; i < 100; i++, System.Threading.Thread.Sleep(100))
                    if (System.Windows.Forms.Application.OpenForms.Cast<System.Windows.Forms.Form>().FirstOrDefault(x => x.Modal) is System.Windows.Forms.Form box)
                    {
                        // Invoke sets the result on the form's own thread; a modal form closes
                        // once its DialogResult is set.
                        box.Invoke((Action)(() => box.DialogResult = System.Windows.Forms.DialogResult.Cancel));
                        return;
                    }
            });
            // The && skips DesktopExport when the check fails. The import returns the result of
            // DesktopImport; DesktopIconsImport runs after it.
            await RoundTrip(async s => await s.CheckDesktopExport() && await s.DesktopExport(),
                () => { File.Delete(note); Directory.Delete(link); Set(@"Control Panel\Desktop", "WallPaper", ""); Set(Advanced, "Hidden", 1); },
                async s => { Assert.True(s.CheckDesktopImport()); bool result = await s.DesktopImport(); await s.DesktopIconsImport(); return result; });
            Assert.Equal("desk", File.ReadAllText(note));
            // The link comes back as a link, not as a copied folder.
            Assert.True(File.GetAttributes(link).HasFlag(FileAttributes.ReparsePoint));
            Assert.Equal("linked", File.ReadAllText(Path.Combine(link, "inside.txt")));
            Assert.Equal(wallpaper, Get(@"Control Panel\Desktop", "WallPaper"));
            // The change set Hidden to 1, and after the import it reads 2.
            Assert.Equal(2, Get(Advanced, "Hidden"));
        }

        [Fact]
        public async Task TaskBarRoundTrip()
        {
            string pin = Write(Path.Combine(Roaming, "Microsoft", "Internet Explorer", "Quick Launch", "User Pinned", "TaskBar", "App.lnk"));
            // Small icons are on at export time; the change turns them off.
            Set(Advanced, "TaskbarSmallIcons", 1);
            await RoundTrip(s => s.TaskBarExport(), () => { File.Delete(pin); Set(Advanced, "TaskbarSmallIcons", 0); }, s => s.TaskBarImport());
            Assert.True(File.Exists(pin));
            Assert.Equal(1, Get(Advanced, "TaskbarSmallIcons"));
        }

        [Fact]
        public async Task PersonalizationRoundTrip()
        {
            const string personalize = @"Software\Microsoft\Windows\CurrentVersion\Themes\Personalize";
            // The lock screen key of the user's own account, beside another account's.
            string lockScreen(string sid) => @"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\SystemProtectedUserData\" + sid + @"\AnyoneRead\LockScreen";
            // A key under HKEY_USERS makes the second account exist alongside the user's own.
            Registry.Users.CreateSubKey("S-1-5-21-1000-1000-1000-1002").Close();
            // The other account starts at 0 and the user's own at 1.
            Registry.SetValue(lockScreen("S-1-5-21-1000-1000-1000-1002"), "HideLogonBackgroundImage", 0);
            Registry.SetValue(lockScreen(Save.RegPath.GetInstance.CurrentUser), "HideLogonBackgroundImage", 1);
            Set(personalize, "EnableTransparency", 0);
            await RoundTrip(s => s.PersonalizationExport(),
                () => { Set(personalize, "EnableTransparency", 1); Registry.SetValue(lockScreen(Save.RegPath.GetInstance.CurrentUser), "HideLogonBackgroundImage", 0); },
                s => s.PersonalizationImport());
            Assert.Equal(0, Get(personalize, "EnableTransparency"));
            Assert.Equal(1, Registry.GetValue(lockScreen(Save.RegPath.GetInstance.CurrentUser), "HideLogonBackgroundImage", null));
            // The other account's value is still 0, so the import wrote only the current user's
            // key.
            Assert.Equal(0, Registry.GetValue(lockScreen("S-1-5-21-1000-1000-1000-1002"), "HideLogonBackgroundImage", null));
            // The extra account is removed, as nothing else clears it.
            Registry.Users.DeleteSubKeyTree("S-1-5-21-1000-1000-1000-1002");
        }

        [Fact]
        public async Task AvatarRoundTrip()
        {
            // Public sits beside the profile folder: a profile at /home/u gives
            // /home/Public/AccountPictures.
            string pictures = Path.Combine(Path.GetDirectoryName(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile)), "Public", "AccountPictures");
            string account = Path.Combine(pictures, Save.RegPath.GetInstance.CurrentUser);
            // Emptied so the final count sees only this test's pictures.
            if (Directory.Exists(pictures)) Directory.Delete(pictures, true);
            Write(Path.Combine(account, "{A1}-Image192.jpg"), "big");
            Write(Path.Combine(account, "{A1}-Image32.jpg"), "small");
            await RoundTrip(s => s.AvatarExport(), () => File.WriteAllText(Path.Combine(account, "{A1}-Image192.jpg"), "other"), s => s.AvatarImport());
            string picture = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\Software\Microsoft\Windows\CurrentVersion\AccountPicture\Users\" + Save.RegPath.GetInstance.CurrentUser, "Image192", null);
            // The registered picture has a new name, a braced 36-character id followed by
            // -Image192.jpg, instead of {A1}.
            Assert.Matches(@"\{[0-9A-F-]{36}\}-Image192\.jpg$", picture);
            // It holds the exported "big", not the "other" the change wrote.
            Assert.Equal("big", File.ReadAllText(picture));
            // The account folder ends with two files, as it began.
            Assert.Equal(2, Directory.GetFiles(account).Length);
        }

        [Fact]
        public async Task StartRoundTripOffersTheNewFilesForDeletion()
        {
            string programs = Path.Combine(Roaming, "Microsoft", "Windows", "Start Menu", "Programs");
            string tool = Write(Path.Combine(programs, "Tool", "Tool.lnk"), "tool");
            // 0 at export time; the change sets it to 1.
            Set(Advanced, "Start_TrackDocs", 0);
            string extra = null;
            await RoundTrip(s => s.StartExport(),
                () => { File.Delete(tool); extra = Write(Path.Combine(programs, "Extra.lnk")); Set(Advanced, "Start_TrackDocs", 1); },
                s => s.StartImport());
            Assert.Equal("tool", File.ReadAllText(tool));
            Assert.Equal(0, Get(Advanced, "Start_TrackDocs"));
            // Exactly the one file added after the export is offered for deletion, compared as a
            // full path.
            Assert.Equal(new[] { extra }, Saves.GetInstance.StartNewFiles().Select(Path.GetFullPath));
            // Removed by hand, since it lies outside Root.
            File.Delete(extra);
        }

        [Fact]
        public void SelectFilesDeletesBesideAFolderItCannotRead()
        {
            string folder = Path.Combine(Root, "..", "select"), file = Write(Path.Combine(folder, "Extra.lnk")), locked = Path.Combine(folder, "locked");
            Directory.CreateDirectory(locked);
            // Mode 000 makes the folder unreadable to anyone without root's override rights.
            System.Diagnostics.Process.Start("chmod", "000 \"" + locked + "\"").WaitForExit();
            // Delete is clicked in a process without root's right to read any folder, as a user's.
            // Form1's screen list brings up the display first there, as it does in the program:
            // without it Mono's first Graphics.FromHwnd (MyScale) opens a display of its own, and
            // that fails now and then.
            string script = Write(Path.Combine(Root, "..", "delete.cs"),
                "var screens = System.Windows.Forms.Screen.AllScreens;\n" +
                "var values = typeof(Windows_Tool.SelectFiles).Assembly.GetType(\"Windows_Tool.RegValue\");\n" +
                "values.GetField(\"BasicKey\").SetValue(values.GetProperty(\"GetInstance\").GetValue(null), Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@\"Software\\Windows Tool\"));\n" +
                $"var button = new Windows_Tool.SelectFiles(new System.Collections.Generic.List<string> {{ @\"{file}\" }}).Controls.Find(\"buttonDelete\", true)[0];\n" +
                "typeof(System.Windows.Forms.Control).GetMethod(\"OnClick\", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(button, new object[] { System.EventArgs.Empty });\n");
            // setpriv drops dac_override and dac_read_search from the bounding set, so the csharp
            // shell running the script cannot read the locked folder even as root.
            var start = new System.Diagnostics.ProcessStartInfo("setpriv", $"--bounding-set=-dac_override,-dac_read_search csharp \"-r:{typeof(SelectFiles).Assembly.Location}\" -r:System.Windows.Forms \"{script}\"")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            using (var child = System.Diagnostics.Process.Start(start))
            {
                // Standard output and error are gathered into one text, which may not mention any
                // exception.
                string output = child.StandardOutput.ReadToEnd() + child.StandardError.ReadToEnd();
                // The child has to finish within a minute.
                Assert.True(child.WaitForExit(60000));
                Assert.DoesNotContain("Exception", output);
            }
            // The listed file was deleted even though the locked folder sat beside it.
            Assert.False(File.Exists(file));
            // The folder the child could not read is still there.
            Assert.True(Directory.Exists(locked));
            Directory.Delete(folder, true);
        }

        [Fact]
        public async Task ExplorerRoundTrip()
        {
            // A file under Recent\AutomaticDestinations whose text has to survive the round trip.
            string recent = Write(Path.Combine(Roaming, "Microsoft", "Windows", "Recent", "AutomaticDestinations", "f01b4d95cf55d32a.automaticDestinations-ms"), "recent");
            await RoundTrip(s => s.ExplorerExport(), () => File.WriteAllText(recent, "other"), s => s.ExplorerImport());
            Assert.Equal("recent", File.ReadAllText(recent));
        }

        [Fact]
        public async Task SystemRoundTrip()
        {
            // MouseSpeed is a string value; the export and import here return bool, so
            // Task.FromResult wraps them.
            Set(@"Control Panel\Mouse", "MouseSpeed", "2");
            await RoundTrip(s => Task.FromResult(s.SystemExport()), () => Set(@"Control Panel\Mouse", "MouseSpeed", "7"), s => Task.FromResult(s.SystemImport()));
            Assert.Equal("2", Get(@"Control Panel\Mouse", "MouseSpeed"));
        }

        [Fact]
        public async Task QTTabBarCommandsAndGroupsAreRecorded()
        {
            const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{13016E80-C7E5-4610-B149-FA8381CEE008}";
            const string qt = @"Software\Quizo\QTTabBar";
            string documents = Environment.GetFolderPath(Environment.SpecialFolder.UserProfile) + @"\Documents";
            Registry.LocalMachine.CreateSubKey(uninstall).SetValue("DisplayVersion", "1.5.0.0");
            try
            {
                byte[] layout = new byte[340];
                // Byte 18 is 1, outside the 8 to 11 range the next test uses for the bottom tab
                // bar.
                layout[18] = 1;
                Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Toolbar\ShellBrowser").SetValue("ITBar7Layout", layout);
                Registry.CurrentUser.CreateSubKey(qt).SetValue("Config", new byte[80]);
                using (RegistryKey bar = Registry.CurrentUser.CreateSubKey(qt + @"\Commands\Horizontal1st"))
                {
                    // Command 3 with display text "My groups"; the export records it as the groups
                    // command at index 14.
                    bar.CreateSubKey("0001").SetValue("CommandID", 3);
                    bar.OpenSubKey("0001", true).SetValue("DisplayText", "My groups");
                    // A subkey with no values is expected back as a separator.
                    bar.CreateSubKey("0002");
                    // An ID of 999 is kept as a raw registry entry in ListRegs instead.
                    bar.CreateSubKey("0003").SetValue("CommandID", 999);
                }
                // The group stores the Documents folder under the name "1", which the export
                // records as IndexDocuments.
                Registry.CurrentUser.CreateSubKey(qt + @"\Groups\User folders").SetValue("1", documents);
                // The bar sizes' key without the add-on's Volatile key.
                Registry.CurrentUser.CreateSubKey(@"Software\Microsoft\Internet Explorer\Explorer Bars").Close();
                Saves saves = Open();
                Assert.True(await saves.ExplorerExport());
                Commands commands = saves.Explorer_.Commands;
                Assert.Equal(("0001", 14, "My groups", true), (commands.Groups.Path, commands.Groups.Index, commands.Groups.Text, commands.Groups.Show));
                Assert.Equal(0, commands.Tabs.Index);
                Assert.Equal(new[] { "0002" }, commands.Separators);
                // Only Horizontal1st was written, and NullBar2 is expected true.
                Assert.True(commands.NullBar2);
                Assert.Contains(saves.Explorer_.ListRegs, x => x.Key.EndsWith(@"Horizontal1st\0003", StringComparison.OrdinalIgnoreCase));
                Assert.Equal("1", saves.Explorer_.Groups.IndexDocuments);
                // No pictures folder was grouped, so its index is the empty string.
                Assert.Equal("", saves.Explorer_.Groups.IndexPictures);
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(uninstall, false);
                Registry.CurrentUser.DeleteSubKeyTree(qt, false);
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Internet Explorer\Explorer Bars", false);
            }
        }

        [Fact]
        public async Task QTTabBarBottomTabBarIsWrittenBack()
        {
            const string uninstall = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\{13016E80-C7E5-4610-B149-FA8381CEE008}";
            const string shellBrowser = @"Software\Microsoft\Internet Explorer\Toolbar\ShellBrowser";
            // The stand-in explorer and taskkill on PATH.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ProgramSaveTests).TypeHandle);
            // A version below 1.5, which the comment below ties to the bottom tab bar.
            Registry.LocalMachine.CreateSubKey(uninstall).SetValue("DisplayVersion", "1.4.0.0");
            try
            {
                // On the seeded Windows 10, byte 18 from 8 to 11 is the bottom tab bar of the add-on before 1.5.
                byte[] layout = new byte[340];
                layout[18] = 8;
                Registry.CurrentUser.CreateSubKey(shellBrowser).SetValue("ITBar7Layout", layout);
                Registry.CurrentUser.CreateSubKey(@"Software\Quizo\QTTabBar\Commands").Close();
                Registry.CurrentUser.CreateSubKey(@"Software\Quizo\QTTabBar\Groups").Close();
                Registry.CurrentUser.CreateSubKey(@"Software\Quizo\QTTabBar").SetValue("Config", new byte[80]);
                // The change zeroes the whole layout before the import.
                await RoundTrip(s => s.ExplorerExport(), () => Registry.CurrentUser.CreateSubKey(shellBrowser).SetValue("ITBar7Layout", new byte[340]), s => s.ExplorerImport());
                // Skip(324) keeps the last 16 of the 340 bytes, which the import has to fill with
                // this sequence.
                Assert.Equal(new byte[] { 0x0E, 0x47, 0xBF, 0xD2, 0x1C, 0xED, 0x7F, 0x48, 0xA3, 0x33, 0x2B, 0xD8, 0x83, 0x5E, 0xB6, 0xCE },
                    ((byte[])Registry.GetValue(@"HKEY_CURRENT_USER\" + shellBrowser, "ITBar7Layout", null)).Skip(324));
            }
            finally
            {
                Registry.LocalMachine.DeleteSubKeyTree(uninstall, false);
                Registry.CurrentUser.DeleteSubKeyTree(@"Software\Quizo\QTTabBar", false);
                Registry.CurrentUser.DeleteSubKeyTree(shellBrowser, false);
            }
        }

        [Fact]
        public void CompressionRoundTripsTheBackupText()
        {
            // Non-ASCII letters and escaped backslashes have to come back unchanged.
            string json = "{\"Desktop\":{\"WallPaper\":\"C:\\\\Шпалери\\\\a.jpg\"}}";
            string packed = Compression.GetInstance.Compress(json);
            // The packed text may not contain the plain word.
            Assert.DoesNotContain("Desktop", packed);
            Assert.Equal(json, Compression.GetInstance.Decompress(packed));
        }

        [Fact]
        public void GetPathAppendsTheBackupFolderOnce()
        {
            Saves saves = Open();
            // Root gives Root + "\BackupSettings".
            Assert.Equal(Root + @"\BackupSettings", saves.GetPath());
            RegValue.GetInstance.PathBackup = @"D:\Keep\";
            // A trailing backslash is not doubled.
            Assert.Equal(@"D:\Keep\BackupSettings", saves.GetPath());
            RegValue.GetInstance.PathBackup = @"D:\Keep\BackupSettings";
            // A path that already ends in BackupSettings is kept as it is.
            Assert.Equal(@"D:\Keep\BackupSettings", saves.GetPath());
            RegValue.GetInstance.PathBackup = Root;
            Directory.CreateDirectory(saves.GetPath());
            Assert.True(saves.CheckDir());
            // The backup file is Backup.wt in the folder GetPath gives.
            Assert.Equal(saves.GetPath() + @"\Backup.wt", saves.PathFile);
        }
    }
}
