using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Windows_Tool.Save
{
    /// <summary>
    /// Export and import of the program items: their files go into PathSave\item and back, their
    /// registry values into the item's section of the backup file.
    /// </summary>
    public partial class Saves
    {
        private const string Locktime = "Locktime";
        private const string SteamExe = "steam.exe";
        private const string OriginSettings = "Origin Settings";
        private const string EpicInstalled = "LauncherInstalled.dat";
        private const string BattleNetProducts = "product.db";
        private const string KeySoundPad = "Software\\" + Leppsoft + "\\" + SoundPad;
        private const string KeySteam = "Software\\Valve\\Steam";
        private const string KeyBattleNet = "Software\\Blizzard Entertainment\\Battle.net";
        private const string KeyUbisoftGames = "SOFTWARE\\WOW6432Node\\Ubisoft\\Launcher\\Installs";
        private const string KeyOriginGames = "SOFTWARE\\WOW6432Node\\Origin Games";
        private static readonly string[] KeysSandboxie = { "Software\\Classes\\*\\shell\\sandbox", "Software\\Classes\\Folder\\shell\\sandbox" };
        private static readonly string[] ProcessesUbisoft = { "upc", "UbisoftConnect" };

        private string PathSoundPad => SysFolder.GetInstance.Roaming + "\\" + Leppsoft;
        private string PathSandboxie => Environment.GetEnvironmentVariable("SystemRoot");
        private string PathDiscord => SysFolder.GetInstance.Roaming + "\\" + Discord;
        private string PathEpicManifests => PathData + "\\Epic\\EpicGamesLauncher\\Data\\Manifests";
        private string PathEpicInstalled => PathData + "\\Epic\\UnrealEngineLauncher";
        private string PathEpicSettings => SysFolder.GetInstance.Local + "\\EpicGamesLauncher\\Saved\\Config\\Windows";
        private string PathUbisoftSettings => SysFolder.GetInstance.Local + "\\Ubisoft Game Launcher";
        private string PathBattleNet => SysFolder.GetInstance.Roaming + "\\Battle.net";
        private string PathBattleNetAgent => PathData + "\\Battle.net\\Agent";
        private string PathOriginGames => PathData + "\\Origin\\LocalContent";
        private string PathOriginSettings => SysFolder.GetInstance.Roaming + "\\Origin";

        /// <summary>
        /// NetLimiter keeps its data in a folder named for its major version; the highest one
        /// present is taken. Null while NetLimiter has no data folder.
        /// </summary>
        private int? VersionNetLimiter => _VersionNetLimiter ?? (_VersionNetLimiter = Directory.Exists(PathData + "\\" + Locktime + "\\" + NetLimiter)
            ? Directory.GetDirectories(PathData + "\\" + Locktime + "\\" + NetLimiter).Select(x => int.TryParse(Path.GetFileName(x), out int version) ? version : (int?)null).Max()
            : null);

        /// <summary>
        /// The service's settings and statistics, and the client's own settings.
        /// </summary>
        private string PathNetLimiter => PathData + "\\" + Locktime + "\\" + NetLimiter + "\\" + VersionNetLimiter;
        private string PathNetLimiterClient => SysFolder.GetInstance.Roaming + "\\" + Locktime + "\\" + NetLimiter + "\\" + VersionNetLimiter;

        /// <summary>
        /// The root Steam registers (SteamPath, with forward slashes), else the one the user
        /// chose; a root holds steam.exe. Without one the user is asked, null when none is given.
        /// </summary>
        private string PathSteam
        {
            get
            {
                string path = ((string)Registry.GetValue(Registry.CurrentUser + "\\" + KeySteam, "SteamPath", null))?.Replace('/', '\\');
                if (File.Exists(path + "\\" + SteamExe)) return path;
                if (File.Exists(_pathSteam + "\\" + SteamExe)) return _pathSteam;
                using (FolderBrowserDialog dialog = new FolderBrowserDialog { Description = Lang.GetInstance.Translate("SpecifyRootFolder") })
                {
                    if (dialog.ShowDialog() != DialogResult.OK) return null;
                    if (File.Exists(dialog.SelectedPath + "\\" + SteamExe)) return _pathSteam = dialog.SelectedPath;
                }
                MessageBox.Show(Lang.GetInstance.Translate("NotSteamFolder"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return null;
            }
        }

        private static IEnumerable<string> Files(string dir, string pattern, SearchOption option = SearchOption.TopDirectoryOnly) =>
            Directory.Exists(dir) ? Directory.GetFiles(dir, pattern, option) : new string[0];

        /// <summary>
        /// The running ones are named in one SelectProgram message, closed after OK and waited
        /// for, so a later item does not find them still ending.
        /// </summary>
        private void CloseProgram(params string[] names)
        {
            List<string> running = names.Where(name => Process.GetProcessesByName(name).Length > 0).ToList();
            if (running.Count == 0) return;
            MessageBox.Show(Lang.GetInstance.Translate("SelectProgram") + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, running), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            running.ForEach(name => Methods.GetInstance.KillProcess(name));
            running.SelectMany(name => Process.GetProcessesByName(name)).ToList().ForEach(process => process.WaitForExit());
        }

        /// <summary>
        /// copy fills a fresh PathSave\name; a failure removes it and is shown.
        /// </summary>
        private async Task<bool> ExportFiles(string name, Func<string, Task<bool>> copy)
        {
            string dir = PathSave + "\\" + name;
            try
            {
                SystemFile.GetInstance.DirectoryDelete(dir);
                return await copy(dir);
            }
            catch (Exception ex)
            {
                SystemFile.GetInstance.DirectoryDelete(dir);
                ErrorWindow.Show(SaveException(name) + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// A backup with neither PathSave\name nor the item's section leaves the program alone and
        /// gives false; otherwise the program is closed before copy runs.
        /// </summary>
        private async Task<bool> ImportFiles(string name, object section, string[] processes, Func<string, Task<bool>> copy)
        {
            string dir = PathSave + "\\" + name;
            if (section == null && !Directory.Exists(dir)) return false;
            try
            {
                CloseProgram(processes);
                return await copy(dir);
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(name) + ex.ToString());
                return false;
            }
        }

        public Task<bool> SoundPadExport() => ExportFiles(SoundPad, async dir =>
        {
            List<Reg> listRegs = new List<Reg>();
            RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, KeySoundPad, ref listRegs);
            bool result = await SystemFile.GetInstance.CopyAllFiles(PathSoundPad, dir, overwrite: true) | listRegs.Count > 0;
            if (result) SoundPad_ = new SoundPad { ListRegs = listRegs };
            return result;
        });

        public Task<bool> SoundPadImport() => ImportFiles(SoundPad, Save?.SoundPad, new[] { SoundPad }, async dir =>
            await SystemFile.GetInstance.CopyAllFiles(dir, PathSoundPad, overwrite: true) | RegEdit.GetInstance.Import(Save?.SoundPad?.ListRegs));

        /// <summary>
        /// The service holds its settings and statistics open, so it is stopped while they are
        /// copied.
        /// </summary>
        public Task<bool> NetLimiterExport() => VersionNetLimiter == null ? Task.FromResult(false) : ExportFiles(NetLimiter, async dir =>
        {
            Methods.GetInstance.Cmd("net stop " + nlsvc);
            bool result = await SystemFile.GetInstance.CopyFile(PathNetLimiter + "\\" + nl_settings, dir)
                | await SystemFile.GetInstance.CopyAllFiles(PathNetLimiter + "\\" + Stats, dir + "\\" + Stats, overwrite: true)
                | await SystemFile.GetInstance.CopyFile(PathNetLimiterClient + "\\" + nl_client_settings, dir);
            Methods.GetInstance.Cmd("net start " + nlsvc);
            return result;
        });

        public Task<bool> NetLimiterImport() => VersionNetLimiter == null ? Task.FromResult(false) : ImportFiles(NetLimiter, null, new[] { "NLClientApp" }, async dir =>
        {
            Methods.GetInstance.Cmd("net stop " + nlsvc);
            bool result = await SystemFile.GetInstance.CopyFile(dir + "\\" + nl_settings, PathNetLimiter)
                | await SystemFile.GetInstance.CopyAllFiles(dir + "\\" + Stats, PathNetLimiter + "\\" + Stats, overwrite: true)
                | await SystemFile.GetInstance.CopyFile(dir + "\\" + nl_client_settings, PathNetLimiterClient);
            Methods.GetInstance.Cmd("net start " + nlsvc);
            return result;
        });

        /// <summary>
        /// Sandboxie.ini lies in the Windows folder, the "Run Sandboxed" menus are registry keys,
        /// and the browser shortcut is looked for on the desktop under its name in the chosen
        /// language.
        /// </summary>
        public Task<bool> SandboxieExport() => ExportFiles(NameGet.Sandboxie, async dir =>
        {
            List<Reg> listRegs = new List<Reg>();
            KeysSandboxie.ToList().ForEach(key => RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, key, ref listRegs));
            bool result = await SystemFile.GetInstance.CopyFile(PathSandboxie + "\\" + FileSandboxie, dir)
                | await SystemFile.GetInstance.CopyFile(UserProfileDesktop + "\\" + Lang.GetInstance.Translate("SandboxieLink") + ".lnk", dir)
                | listRegs.Count > 0;
            if (result) Sandboxie_ = new Sandboxie { ListRegs = listRegs };
            return result;
        });

        /// <summary>
        /// The service reads Sandboxie.ini when it starts.
        /// </summary>
        public Task<bool> SandboxieImport() => ImportFiles(NameGet.Sandboxie, Save?.Sandboxie, new[] { "SbieCtrl", "SandMan" }, async dir =>
        {
            Methods.GetInstance.Cmd("net stop " + ServiceSandboxie);
            bool result = await SystemFile.GetInstance.CopyFile(dir + "\\" + FileSandboxie, PathSandboxie);
            Methods.GetInstance.Cmd("net start " + ServiceSandboxie);
            foreach (string link in Files(dir, "*.lnk"))
                result |= await SystemFile.GetInstance.CopyFile(link, UserProfileDesktop);
            return RegEdit.GetInstance.Import(Save?.Sandboxie?.ListRegs) | result;
        });

        public Task<bool> VirtualBoxExport() => ExportFiles(NameGet.VirtualBox, dir =>
            SystemFile.GetInstance.CopyFile(SysFolder.GetInstance.UserProfile + "\\" + PathVirtualBox + "\\" + FileVirtualBox, dir));

        public Task<bool> VirtualBoxImport() => ImportFiles(NameGet.VirtualBox, null, new[] { "VirtualBox", "VBoxSVC" }, dir =>
            SystemFile.GetInstance.CopyFile(dir + "\\" + FileVirtualBox, SysFolder.GetInstance.UserProfile + "\\" + PathVirtualBox));

        /// <summary>
        /// The backup mirrors Roaming\Discord. LOCK is held by a running Discord and is made anew,
        /// so it is left out.
        /// </summary>
        public Task<bool> DiscordExport() => ExportFiles(Discord, async dir =>
            await SystemFile.GetInstance.CopyFile(PathDiscord + "\\" + DiscordSettings, dir)
            | await SystemFile.GetInstance.CopyAllFiles(SysFolder.GetInstance.Roaming + "\\" + Discord_leveldb, PathSave + "\\" + Discord_leveldb, overwrite: true, new List<string> { "LOCK" }));

        /// <summary>
        /// The saved database replaces the current one whole, as mixed with it, it would be
        /// corrupt.
        /// </summary>
        public Task<bool> DiscordImport() => ImportFiles(Discord, null, new[] { Discord }, async dir =>
        {
            if (Directory.Exists(PathSave + "\\" + Discord_leveldb))
                SystemFile.GetInstance.DirectoryDelete(SysFolder.GetInstance.Roaming + "\\" + Discord_leveldb);
            return await SystemFile.GetInstance.CopyFile(dir + "\\" + DiscordSettings, PathDiscord)
                | await SystemFile.GetInstance.CopyAllFiles(PathSave + "\\" + Discord_leveldb, SysFolder.GetInstance.Roaming + "\\" + Discord_leveldb, overwrite: true);
        });

        /// <summary>
        /// The launcher's library: one manifest (.item) per installed game and the list of
        /// installations.
        /// </summary>
        public Task<bool> EpicGamesExport() => ExportFiles(NameGet.GetInstance.EpicGames, async dir =>
            await SystemFile.GetInstance.CopyAllFiles(PathEpicManifests, dir + "\\Manifests", Files(PathEpicManifests, "*.item").ToList())
            | await SystemFile.GetInstance.CopyFile(PathEpicInstalled + "\\" + EpicInstalled, dir));

        public Task<bool> EpicGamesImport() => ImportFiles(NameGet.GetInstance.EpicGames, null, new[] { "EpicGamesLauncher" }, async dir =>
            await SystemFile.GetInstance.CopyAllFiles(dir + "\\Manifests", PathEpicManifests, overwrite: true)
            | await SystemFile.GetInstance.CopyFile(dir + "\\" + EpicInstalled, PathEpicInstalled));

        public Task<bool> EpicSettingsExport() => ExportFiles(NameGet.GetInstance.EpicSettings, dir =>
            SystemFile.GetInstance.CopyAllFiles(PathEpicSettings, dir, overwrite: true));

        public Task<bool> EpicSettingsImport() => ImportFiles(NameGet.GetInstance.EpicSettings, null, new[] { "EpicGamesLauncher" }, dir =>
            SystemFile.GetInstance.CopyAllFiles(dir, PathEpicSettings, overwrite: true));

        /// <summary>
        /// The launcher registers each installed game as a subkey of Installs.
        /// </summary>
        public bool UbisoftGamesExport()
        {
            try
            {
                List<Reg> listRegs = new List<Reg>();
                RegEdit.GetInstance.ExportKeyAll(Registry.LocalMachine, KeyUbisoftGames, ref listRegs);
                if (listRegs.Count > 0) UbisoftGames_ = new UbisoftGames { ListRegs = listRegs };
                return listRegs.Count > 0;
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(NameGet.GetInstance.UbisoftGames) + ex.ToString());
                return false;
            }
        }

        public bool UbisoftGamesImport()
        {
            if (Save?.UbisoftGames == null) return false;
            try
            {
                CloseProgram(ProcessesUbisoft);
                return RegEdit.GetInstance.Import(Save.UbisoftGames.ListRegs);
            }
            catch (Exception ex)
            {
                ErrorWindow.Show(SaveException(NameGet.GetInstance.UbisoftGames) + ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// Only the launcher's own files are taken, not its cache, logs or download folders.
        /// </summary>
        public Task<bool> UbisoftSettingsExport() => ExportFiles(NameGet.GetInstance.UbisoftSettings, dir =>
            SystemFile.GetInstance.CopyAllFiles(PathUbisoftSettings, dir, Files(PathUbisoftSettings, "*").ToList()));

        public Task<bool> UbisoftSettingsImport() => ImportFiles(NameGet.GetInstance.UbisoftSettings, null, ProcessesUbisoft, dir =>
            SystemFile.GetInstance.CopyAllFiles(dir, PathUbisoftSettings, overwrite: true));

        /// <summary>
        /// Settings are config\*.vdf and each account's userdata\id\config; the downloaded games are
        /// the library's manifests (steamapps\*.acf) with libraryfolders.vdf, never the game files.
        /// </summary>
        public Task<bool> SteamSettingsExport()
        {
            string path = PathSteam;
            if (path == null) return Task.FromResult(false);
            return ExportFiles(NameGet.GetInstance.SteamSettings, async dir =>
            {
                List<Reg> listRegs = new List<Reg>();
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, KeySteam, RegValues.GetInstance.Steam, ref listRegs);
                List<string> files = Files(path + "\\config", "*.vdf")
                    .Concat(Files(path + "\\steamapps", "*.acf"))
                    .Concat(Files(path + "\\steamapps", "libraryfolders.vdf"))
                    .Concat(Directory.Exists(path + "\\userdata") ? Directory.GetDirectories(path + "\\userdata").SelectMany(user => Files(user + "\\config", "*", SearchOption.AllDirectories)) : new string[0])
                    .ToList();
                bool result = await SystemFile.GetInstance.CopyAllFiles(path, dir, files) | listRegs.Count > 0;
                if (result) Steam_ = new Steam { ListRegs = listRegs };
                return result;
            });
        }

        public Task<bool> SteamSettingsImport() => ImportFiles(NameGet.GetInstance.SteamSettings, Save?.Steam, new[] { "Steam" }, async dir =>
        {
            string path = PathSteam;
            if (path == null) return false;
            return await SystemFile.GetInstance.CopyAllFiles(dir, path, overwrite: true) | RegEdit.GetInstance.Import(Save?.Steam?.ListRegs);
        });

        /// <summary>
        /// Settings are the *.config files and the launcher's key; the installed games are the
        /// agent's product list.
        /// </summary>
        public Task<bool> BattleSettingsExport() => ExportFiles(NameGet.GetInstance.BattleNetSettings, async dir =>
        {
            List<Reg> listRegs = new List<Reg>();
            RegEdit.GetInstance.ExportKeyAll(Registry.CurrentUser, KeyBattleNet, ref listRegs);
            bool result = await SystemFile.GetInstance.CopyAllFiles(PathBattleNet, dir, Files(PathBattleNet, "*.config").ToList())
                | await SystemFile.GetInstance.CopyFile(PathBattleNetAgent + "\\" + BattleNetProducts, dir + "\\Agent")
                | listRegs.Count > 0;
            if (result) BattleNet_ = new BattleNet { ListRegs = listRegs };
            return result;
        });

        public Task<bool> BattleSettingsImport() => ImportFiles(NameGet.GetInstance.BattleNetSettings, Save?.BattleNet, new[] { "Battle.net" }, async dir =>
            await SystemFile.GetInstance.CopyAllFiles(dir, PathBattleNet, Files(dir, "*.config").ToList())
            | await SystemFile.GetInstance.CopyFile(dir + "\\Agent\\" + BattleNetProducts, PathBattleNetAgent)
            | RegEdit.GetInstance.Import(Save?.BattleNet?.ListRegs));

        /// <summary>
        /// Origin finds its games by their manifests in LocalContent and their registry keys.
        /// </summary>
        public Task<bool> OriginGamesExport() => ExportFiles(NameGet.GetInstance.OriginGames, async dir =>
        {
            List<Reg> listRegs = new List<Reg>();
            RegEdit.GetInstance.ExportKeyAll(Registry.LocalMachine, KeyOriginGames, ref listRegs);
            bool result = await SystemFile.GetInstance.CopyAllFiles(PathOriginGames, dir, overwrite: true) | listRegs.Count > 0;
            if (result) OriginGames_ = new OriginGames { ListRegs = listRegs };
            return result;
        });

        public Task<bool> OriginGamesImport() => ImportFiles(NameGet.GetInstance.OriginGames, Save?.OriginGames, new[] { "Origin" }, async dir =>
            await SystemFile.GetInstance.CopyAllFiles(dir, PathOriginGames, overwrite: true) | RegEdit.GetInstance.Import(Save?.OriginGames?.ListRegs));

        /// <summary>
        /// The settings are the *.xml files beside Origin's logs and caches.
        /// </summary>
        public Task<bool> OriginSettingsExport() => ExportFiles(OriginSettings, dir =>
            SystemFile.GetInstance.CopyAllFiles(PathOriginSettings, dir, Files(PathOriginSettings, "*.xml").ToList()));

        public Task<bool> OriginSettingsImport() => ImportFiles(OriginSettings, null, new[] { "Origin" }, dir =>
            SystemFile.GetInstance.CopyAllFiles(dir, PathOriginSettings, overwrite: true));
    }
}
