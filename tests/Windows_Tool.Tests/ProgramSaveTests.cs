/*
 * Checks the program items of Saves end to end. Item lays out one program's files and registry
 * values, Export runs the chosen exports and then writes and rereads the backup file, and each
 * test removes the originals before it calls the import and checks what came back. The constructor
 * clears every path in Paths and every tree in Keys, points the backup folder at a temp folder and
 * sets the language to ENG. Dispose clears them again and puts back the user's own language and
 * backup folder. Answer closes any window a call opens and returns the windows' texts, and Run
 * starts a process under a program's name for an import to close.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Windows_Tool.Save;
using Xunit;

namespace Windows_Tool.Tests
{
    /// <summary>
    /// The program items of the Saves tab as Form1 calls them, on files laid out in the folders
    /// SysFolder gives (ProgramData is Mono's CommonApplicationData) and in Mono's registry.
    /// </summary>
    public class ProgramSaveTests : IDisposable
    {
        /// <summary>
        /// Every test goes through the one instance GetInstance gives, so a backup read in one step
        /// is what the next import in that test sees.
        /// </summary>
        static Saves Saves => Saves.GetInstance;
        /// <summary>
        /// Read once when the class loads, so every test and every entry of Paths shares the same
        /// two folders.
        /// </summary>
        static readonly string Roaming = SysFolder.GetInstance.Roaming, Local = SysFolder.GetInstance.Local;
        static readonly string Data = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        /// <summary>
        /// Both lie in the temp folder, and both are listed in Paths, so Clean removes the launcher
        /// root and the whole backup folder between tests.
        /// </summary>
        static readonly string Steam = Path.Combine(Path.GetTempPath(), "wt-steam"), Backup = Path.Combine(Path.GetTempPath(), "wt-programs");
        /// <summary>
        /// The folder the exports write into; the library test lists files relative to it.
        /// </summary>
        static readonly string Saved = Path.Combine(Backup, Saves.NameSave);
        /// <summary>
        /// Every top-level folder or file that Item or a test can create. An entry left out here
        /// would carry files from one test into the next.
        /// </summary>
        static readonly string[] Paths =
        {
            Roaming + "/Leppsoft", Data + "/Locktime", Roaming + "/Locktime", SysFolder.GetInstance.UserProfile + "/.VirtualBox", Roaming + "/Discord",
            Data + "/Epic", Local + "/EpicGamesLauncher", Local + "/Ubisoft Game Launcher", Steam, Roaming + "/Battle.net", Data + "/Battle.net",
            Data + "/Origin", Roaming + "/Origin", Backup, Environment.GetEnvironmentVariable("SystemRoot") + "/Sandboxie.ini", SysFolder.GetInstance.Desktop + "/Sandboxed Web Browser.lnk"
        };
        /// <summary>
        /// The registry trees Item writes under; Clean deletes each tree whole.
        /// </summary>
        static readonly (RegistryKey, string)[] Keys =
        {
            (Registry.CurrentUser, @"Software\Leppsoft"), (Registry.CurrentUser, @"Software\Classes\*"), (Registry.CurrentUser, @"Software\Valve"),
            (Registry.CurrentUser, @"Software\Blizzard Entertainment"), (Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Ubisoft"), (Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Origin Games")
        };

        /// <summary>
        /// Five levels up from the test output folder is the repository's stubs/bin. Putting it
        /// first on PATH, with the ':' separator, makes any command the code under test starts
        /// resolve there before the system's own copy.
        /// </summary>
        static ProgramSaveTests() => Environment.SetEnvironmentVariable("PATH", Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/bin")) + ":" + Environment.GetEnvironmentVariable("PATH"));

        /// <summary>
        /// The user's values from before the test, which Dispose writes back.
        /// </summary>
        readonly string language, pathBackup;

        public ProgramSaveTests()
        {
            // Opened first, because PathBackup is kept under this key, as the DeleteValue on it in
            // Dispose shows.
            RegValue.GetInstance.BasicKey = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.MyPath);
            (language, pathBackup) = (RegValue.GetInstance.Language, RegValue.GetInstance.PathBackup);
            // ENG makes the dialogs come up in English, so tests can match texts such as "Specify
            // the root folder".
            RegValue.GetInstance.Language = "ENG";
            // Clean runs before CheckDisk, so the backup folder and every item start empty
            // whatever an earlier test left.
            Clean();
            RegValue.GetInstance.PathBackup = Backup;
            // Every export below needs a usable backup folder, so the constructor fails at once if
            // the check does not pass.
            Assert.True(Saves.CheckDisk());
        }

        public void Dispose()
        {
            // Clean runs first, so nothing laid by the test outlives it, even when the test
            // failed.
            Clean();
            RegValue.GetInstance.Language = language;
            // A user who had no backup folder set gets the value removed rather than set to null;
            // false keeps a missing value from throwing.
            if (pathBackup == null) RegValue.GetInstance.BasicKey.DeleteValue("PathBackup", false);
            else RegValue.GetInstance.PathBackup = pathBackup;
        }

        static void Clean()
        {
            // An existing folder is deleted with everything in it; any other entry is deleted as a
            // file.
            Paths.ToList().ForEach(x => { if (Directory.Exists(x)) Directory.Delete(x, true); else File.Delete(x); });
            // With false, a tree that was never created raises nothing.
            Keys.ToList().ForEach(x => x.Item1.DeleteSubKeyTree(x.Item2, false));
        }

        /// <summary>
        /// Each file holds its own path, so a file restored into another place shows.
        /// </summary>
        static string Lay(string path)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Because the content is the path, a file that an import restored into the wrong place
            // fails the later check that the text equals the path.
            File.WriteAllText(path, path);
            return path;
        }

        static (RegistryKey, string, string, object) Reg(RegistryKey root, string key, string name, object value)
        {
            // The key is closed right after the write. The returned tuple lets a test delete the
            // value and later compare what the import wrote back.
            using (var k = root.CreateSubKey(key)) k.SetValue(name, value);
            return (root, key, name, value);
        }

        /// <summary>
        /// Runs call while closing every window it opens; gives the windows' texts. A dialog makes
        /// WinForms' context the thread's, which this thread would never pump for the awaits after
        /// it, so the thread's own context is put back.
        /// </summary>
        static List<string> Answer(Action call)
        {
            var seen = new List<string>();
            // Windows open before the call are left alone; only new ones are answered.
            var before = Application.OpenForms.Cast<Form>().ToList();
            var context = SynchronizationContext.Current;
            // A WinForms timer ticks only while this thread pumps messages, as it does inside a
            // modal dialog's loop during call. A window shown after call returns is never seen,
            // because the timer is disposed by then.
            using (var timer = new System.Windows.Forms.Timer { Interval = 200 })
            {
                timer.Tick += (s, e) => Application.OpenForms.Cast<Form>().Except(before).ToList().ForEach(f =>
                {
                    SynchronizationContext.SetSynchronizationContext(context);
                    // One entry per window: its title, then each label's text, joined by '|'. A
                    // window titled "Windows Tool" with no labels gives just "Windows Tool".
                    seen.Add(string.Join("|", new[] { f.Text }.Concat(f.Controls.OfType<Label>().Select(x => x.Text))));
                    f.Close();
                });
                timer.Start();
                call();
            }
            return seen;
        }

        static async Task Export(params Func<Task<bool>>[] exports)
        {
            // Each export has to report true before the file is written.
            foreach (var export in exports) Assert.True(await export());
            // Writing and then rereading the backup file makes the later import work from what
            // went to disk.
            await Saves.WriteFile();
            await Saves.ReadFile();
        }

        /// <summary>
        /// Lays out the item's files and registry values; gives them with its export and import.
        /// </summary>
        static (string[], (RegistryKey, string, string, object)[], Func<Task<bool>>, Func<Task<bool>>) Item(string item)
        {
            // The value given for items that set no registry values.
            var none = new (RegistryKey, string, string, object)[0];
            switch (item)
            {
                case "SoundPad":
                    return (new[] { Lay(Roaming + "/Leppsoft/soundlist.spl") }, new[] { Reg(Registry.CurrentUser, @"Software\Leppsoft\SoundPad", "Volume", 40) }, Saves.SoundPadExport, Saves.SoundPadImport);
                case "NetLimiter":
                    return (new[] { Lay(Data + "/Locktime/NetLimiter/4/nl_settings.xml"), Lay(Data + "/Locktime/NetLimiter/4/Stats/stats.db"), Lay(Roaming + "/Locktime/NetLimiter/4/nl_client_settings.serialized") },
                        none, Saves.NetLimiterExport, Saves.NetLimiterImport);
                case "Sandboxie":
                    return (new[] { Lay(Environment.GetEnvironmentVariable("SystemRoot") + "/Sandboxie.ini"), Lay(SysFolder.GetInstance.Desktop + "/Sandboxed Web Browser.lnk") },
                        new[] { Reg(Registry.CurrentUser, @"Software\Classes\*\shell\sandbox", "", "Run &Sandboxed") }, Saves.SandboxieExport, Saves.SandboxieImport);
                case "VirtualBox":
                    return (new[] { Lay(SysFolder.GetInstance.UserProfile + "/.VirtualBox/VirtualBox.xml") }, none, Saves.VirtualBoxExport, Saves.VirtualBoxImport);
                case "Discord":
                    return (new[] { Lay(Roaming + "/Discord/settings.json"), Lay(Roaming + "/Discord/Local Storage/leveldb/000003.log") }, none, Saves.DiscordExport, Saves.DiscordImport);
                case "EpicGames":
                    return (new[] { Lay(Data + "/Epic/EpicGamesLauncher/Data/Manifests/A1.item"), Lay(Data + "/Epic/UnrealEngineLauncher/LauncherInstalled.dat") }, none, Saves.EpicGamesExport, Saves.EpicGamesImport);
                case "EpicSettings":
                    return (new[] { Lay(Local + "/EpicGamesLauncher/Saved/Config/Windows/GameUserSettings.ini") }, none, Saves.EpicSettingsExport, Saves.EpicSettingsImport);
                case "UbisoftGames":
                    // This item's export and import return bool directly, so Task.FromResult wraps
                    // them to fit the tuple's delegate types.
                    return (new string[0], new[] { Reg(Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Ubisoft\Launcher\Installs\635", "InstallDir", "D:/Games/Ubisoft/Game/") },
                        () => Task.FromResult(Saves.UbisoftGamesExport()), () => Task.FromResult(Saves.UbisoftGamesImport()));
                case "UbisoftSettings":
                    return (new[] { Lay(Local + "/Ubisoft Game Launcher/settings.yaml") }, none, Saves.UbisoftSettingsExport, Saves.UbisoftSettingsImport);
                case "Steam":
                    // The exe and the SteamPath value only mark the root as valid; they are not
                    // returned, so tests neither delete them nor check them. Without the exe the
                    // root is refused, as the later test shows.
                    Lay(Steam + "/steam.exe");
                    Reg(Registry.CurrentUser, @"Software\Valve\Steam", "SteamPath", Steam);
                    return (new[] { Lay(Steam + "/config/config.vdf"), Lay(Steam + "/steamapps/appmanifest_10.acf"), Lay(Steam + "/userdata/7/config/localconfig.vdf") },
                        new[] { Reg(Registry.CurrentUser, @"Software\Valve\Steam", "StartupMode", 3) }, Saves.SteamSettingsExport, Saves.SteamSettingsImport);
                case "BattleNet":
                    return (new[] { Lay(Roaming + "/Battle.net/Battle.net.config"), Lay(Data + "/Battle.net/Agent/product.db") },
                        new[] { Reg(Registry.CurrentUser, @"Software\Blizzard Entertainment\Battle.net\Launch Options\WoW", "REGION", "EU") }, Saves.BattleSettingsExport, Saves.BattleSettingsImport);
                case "OriginGames":
                    return (new[] { Lay(Data + "/Origin/LocalContent/Game/OFB-EAST1.mfst") }, new[] { Reg(Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Origin Games\OFB-EAST1", "InstallDir", "D:/Games/Game") },
                        Saves.OriginGamesExport, Saves.OriginGamesImport);
                // Covers "OriginSettings" and any name not matched above.
                default:
                    return (new[] { Lay(Roaming + "/Origin/local_a.xml") }, none, Saves.OriginSettingsExport, Saves.OriginSettingsImport);
            }
        }

        [Theory]
        [InlineData("SoundPad")]
        [InlineData("NetLimiter")]
        [InlineData("Sandboxie")]
        [InlineData("VirtualBox")]
        [InlineData("Discord")]
        [InlineData("EpicGames")]
        [InlineData("EpicSettings")]
        [InlineData("UbisoftGames")]
        [InlineData("UbisoftSettings")]
        [InlineData("Steam")]
        [InlineData("BattleNet")]
        [InlineData("OriginGames")]
        [InlineData("OriginSettings")]
        public async Task ExportThenImportRestoresTheProgram(string item)
        {
            var (files, regs, export, import) = Item(item);
            await Export(export);
            // Only the files Item returned are removed; folders stay, so the import has to write
            // the files back into them.
            files.ToList().ForEach(File.Delete);
            // DeleteValue without a second argument throws when the value is missing, so every
            // listed value has to exist after the export.
            regs.ToList().ForEach(x => { using (var k = x.Item1.OpenSubKey(x.Item2, true)) k.DeleteValue(x.Item3); });
            Assert.True(await import());
            // Each restored file has to hold its own path.
            Assert.All(files, x => Assert.Equal(x, File.ReadAllText(x)));
            // Values are compared as objects, so the int 40 has to come back as an int, not as a
            // string.
            Assert.All(regs, x => Assert.Equal(x.Item4, x.Item1.OpenSubKey(x.Item2).GetValue(x.Item3)));
        }

        [Fact]
        public async Task ABackupWithoutItsFileLeavesNoEarlierValuesBehind()
        {
            var (_, regs, export, import) = Item("SoundPad");
            // The item's one value, Volume 40 under the item's key.
            var (root, key, name, _) = regs[0];
            await Export(export);
            // The backup file is gone after the export, so ReadFile has nothing to load.
            File.Delete(Saves.PathFile);
            // The value changes from 40 to 10 after the export.
            Reg(root, key, name, 10);
            await Saves.ReadFile();
            Assert.True(await import());
            // Importing without a file still returns true and leaves 10. The 40 taken by the
            // earlier export is not written back.
            Assert.Equal(10, root.OpenSubKey(key).GetValue(name));
        }

        [Fact]
        public async Task ExportTakesSettingsAndLibraryManifestsButNoGameFilesOrCaches()
        {
            Item("Steam");
            // Beside the settings, manifests and library list, this lays game files, an unfinished
            // download, a screenshot and a log, none of which may be exported.
            new[] { "steamapps/libraryfolders.vdf", "steamapps/common/Game/game.bin", "steamapps/downloading/10/part", "userdata/7/760/remote/shot.jpg", "logs/content_log.txt" }.ToList().ForEach(x => Lay(Steam + "/" + x));
            Item("Discord");
            // The LOCK file sits next to the exported log and must be left out even so.
            Lay(Roaming + "/Discord/Local Storage/leveldb/LOCK");
            Lay(Roaming + "/Discord/Cache/data_0");
            Item("UbisoftSettings");
            Lay(Local + "/Ubisoft Game Launcher/cache/assets/a.png");
            await Export(Saves.SteamSettingsExport, Saves.DiscordExport, Saves.UbisoftSettingsExport);
            // Paths are cut to what follows Saved and the separator, backslashes become '/', the
            // backup file itself is dropped and the rest is sorted ordinally. Only these seven
            // files may remain.
            Assert.Equal(new[] { "Discord/Local Storage/leveldb/000003.log", "Discord/settings.json", "Steam Settings/config/config.vdf", "Steam Settings/steamapps/appmanifest_10.acf",
                "Steam Settings/steamapps/libraryfolders.vdf", "Steam Settings/userdata/7/config/localconfig.vdf", "Ubisoft Settings/settings.yaml" },
                Directory.GetFiles(Saved, "*", SearchOption.AllDirectories).Select(x => x.Substring(Saved.Length + 1).Replace('\\', '/')).Where(x => x != "Backup.wt").OrderBy(x => x, StringComparer.Ordinal));
        }

        [Fact]
        public async Task LauncherGamesAreTakenFromItsWholeLibrary()
        {
            Item("UbisoftGames");
            // A second install, "4", beside the "635" that Item writes.
            Reg(Registry.LocalMachine, @"SOFTWARE\WOW6432Node\Ubisoft\Launcher\Installs\4", "InstallDir", "E:/Ubisoft/Other/");
            Item("EpicGames");
            // A second manifest, B2.item, beside A1.item.
            Lay(Data + "/Epic/EpicGamesLauncher/Data/Manifests/B2.item");
            await Export(() => Task.FromResult(Saves.UbisoftGamesExport()), Saves.EpicGamesExport);
            // Both trees are removed whole, so everything found after the import came from the
            // backup.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\WOW6432Node\Ubisoft");
            Directory.Delete(Data + "/Epic", true);
            Assert.True(Saves.UbisoftGamesImport());
            Assert.True(await Saves.EpicGamesImport());
            // Both install keys have to come back, not only the one Item laid.
            Assert.Equal(new[] { "4", "635" }, Registry.LocalMachine.OpenSubKey(@"SOFTWARE\WOW6432Node\Ubisoft\Launcher\Installs").GetSubKeyNames().OrderBy(x => x));
            Assert.Equal(new[] { "A1.item", "B2.item" }, Directory.GetFiles(Data + "/Epic/EpicGamesLauncher/Data/Manifests").Select(Path.GetFileName).OrderBy(x => x));
        }

        [Fact]
        public async Task SteamRootWithoutSteamExeIsNotTakenAndTheUserIsAsked()
        {
            // This root has a config file but no steam.exe.
            Lay(Steam + "/config/config.vdf");
            Reg(Registry.CurrentUser, @"Software\Valve\Steam", "SteamPath", Steam);
            Task<bool> export = null;
            // The export runs inside Answer so the dialog it shows is closed; its task is awaited
            // only afterwards.
            Assert.Contains(Answer(() => export = Saves.SteamSettingsExport()), x => x.Contains("Specify the root folder"));
            Assert.False(await export);
            // A refused root leaves no output folder behind.
            Assert.False(Directory.Exists(Saved + "/Steam Settings"));
        }

        /// <summary>
        /// A stand-in process of the given name.
        /// </summary>
        static Process Run(string name)
        {
            // The copy sits in Backup, which Clean deletes, and its file name gives the process
            // the name asked for.
            string exe = Path.Combine(Backup, name);
            File.Copy("/bin/sleep", exe);
            // Sixty seconds outlasts the test; the import or the test has to end the process.
            return Process.Start(exe, "60");
        }

        [Fact]
        public async Task ImportClosesTheRunningProgramFirst()
        {
            var (files, _, export, import) = Item("Discord");
            await Export(export);
            // Only the first file is removed, and its return is checked at the end.
            File.Delete(files[0]);
            using (Process discord = Run("Discord"))
            {
                Task<bool> result = null;
                // The only window the import shows has the program's title and no label texts.
                Assert.Equal(new[] { "Windows Tool" }, Answer(() => result = import()));
                // The process has to end within five seconds, and the import's task must then
                // finish true.
                Assert.True(discord.WaitForExit(5000));
                Assert.True(await result);
            }
            Assert.True(File.Exists(files[0]));
        }

        [Fact]
        public async Task ImportLeavesProgramsTheBackupLacksAlone()
        {
            // The backup holds SoundPad alone.
            await Export(Item("SoundPad").Item3);
            // Files for the item are laid, but the backup does not hold that item.
            var (files, _, _, _) = Item("Discord");
            Item("Steam");
            using (Process discord = Run("Discord"))
            using (Process steam = Run("Steam"))
            {
                Task<bool>[] results = null;
                // None of these imports may open a window.
                Assert.Empty(Answer(() => results = new Func<Task<bool>>[] { Saves.DiscordImport, Saves.SteamSettingsImport, Saves.SandboxieImport, Saves.OriginGamesImport, Saves.NetLimiterImport }
                    .Select(x => x()).ToArray()));
                // The one synchronous import likewise returns false.
                Assert.False(Saves.UbisoftGamesImport());
                // No import may report success for an item the backup does not have.
                Assert.DoesNotContain(true, await Task.WhenAll(results));
                // Both processes have to still be running, since an import with nothing to restore
                // closes nothing.
                Assert.False(discord.HasExited || steam.HasExited);
                // Killed here, because no import ended them.
                discord.Kill();
                steam.Kill();
            }
            // The laid files are still in place.
            Assert.All(files, x => Assert.True(File.Exists(x)));
        }
    }
}
