using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Windows_Tool
{
    public class Updates
    {
        private static volatile Updates Class;
        private static object SyncObject = new object();
        public static Updates GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Updates();
                return Class;
            }
        }

        /// <summary>
        /// During an update the current build waits beside the new one under its name plus this
        /// suffix, as NameGet's "DDU v*.*old" and "VCRedist *.*old" patterns expect.
        /// </summary>
        private const string Old = "old";

        /// <summary>
        /// Kept in the program's settings key like RegValue's values, so a found update is still
        /// offered at the next start. A bool is stored as "True" or "False".
        /// </summary>
        private bool GetBool(string name) => RegValue.GetInstance.BasicKey.GetValue(name) as string == "True";
        private string GetString(string name) => RegValue.GetInstance.BasicKey.GetValue(name) as string ?? "";
        private void Set(string name, object value) => RegValue.GetInstance.BasicKey.SetValue(name, value);

        public bool UpdateSDIO { get => GetBool(nameof(UpdateSDIO)); set => Set(nameof(UpdateSDIO), value); }
        public bool UpdateNVCleanstall { get => GetBool(nameof(UpdateNVCleanstall)); set => Set(nameof(UpdateNVCleanstall), value); }
        public bool UpdateDDU { get => GetBool(nameof(UpdateDDU)); set => Set(nameof(UpdateDDU), value); }
        public bool UpdateVCRedist { get => GetBool(nameof(UpdateVCRedist)); set => Set(nameof(UpdateVCRedist), value); }
        public bool Update_7Zip { get => GetBool(nameof(Update_7Zip)); set => Set(nameof(Update_7Zip), value); }
        public bool UpdateKLiteCodec { get => GetBool(nameof(UpdateKLiteCodec)); set => Set(nameof(UpdateKLiteCodec), value); }
        public bool UpdateJava { get => GetBool(nameof(UpdateJava)); set => Set(nameof(UpdateJava), value); }
        public bool UpdateThemePatcher { get => GetBool(nameof(UpdateThemePatcher)); set => Set(nameof(UpdateThemePatcher), value); }
        public bool UpdateSandboxie { get => GetBool(nameof(UpdateSandboxie)); set => Set(nameof(UpdateSandboxie), value); }

        /// <summary>
        /// The latest version found on the program's site, shown in its description.
        /// </summary>
        public string VersionSDIO { get => GetString(nameof(VersionSDIO)); set => Set(nameof(VersionSDIO), value); }
        public string VersionNVCleanstall { get => GetString(nameof(VersionNVCleanstall)); set => Set(nameof(VersionNVCleanstall), value); }
        public string VersionDDU { get => GetString(nameof(VersionDDU)); set => Set(nameof(VersionDDU), value); }
        public string VersionVCRedist { get => GetString(nameof(VersionVCRedist)); set => Set(nameof(VersionVCRedist), value); }
        public string Version_7Zip { get => GetString(nameof(Version_7Zip)); set => Set(nameof(Version_7Zip), value); }
        public string VersionKLiteCodec { get => GetString(nameof(VersionKLiteCodec)); set => Set(nameof(VersionKLiteCodec), value); }
        public string VersionJava { get => GetString(nameof(VersionJava)); set => Set(nameof(VersionJava), value); }
        public string VersionThemePatcher { get => GetString(nameof(VersionThemePatcher)); set => Set(nameof(VersionThemePatcher), value); }
        public string VersionSandboxie { get => GetString(nameof(VersionSandboxie)); set => Set(nameof(VersionSandboxie), value); }

        /// <summary>
        /// Checks every downloaded program against the version its site offers now. A program not
        /// downloaded, or a site that gives no version, is skipped.
        /// </summary>
        public async Task StartAllCheck()
        {
            await Check(NameGet.SDIO, "SDIO", VersionGet.GetInstance.SDIO, () => Get.GetInstance.RegexMatch(Links.GetInstance.SDIO + "changelog.txt", "Version\\s(.*?)\\s"));
            await Check(NameGet.NVCleanstall, "NVCleanstall", VersionGet.GetInstance.NVCleanstall, () => Get.GetInstance.RegexMatch(Links.GetInstance.NVCleanstall, "NVCleanstall ([\\d\\.]+) Download"));
            await Check(NameGet.DDU, "DDU", VersionGet.GetInstance.DDU, () => Get.GetInstance.RegexMatch(Links.GetInstance.DDU, NameGet.GetInstance.patternDDU));
            await Check(NameGet.VCRedist, "VCRedist", VersionGet.GetInstance.VCRedist, () => Get.GetInstance.VersionVcRedist());
            await Check(NameGet.Zip7, "_7Zip", VersionGet.GetInstance.Zip7, () => Get.GetInstance.RegexMatch(Links.GetInstance._7Zip, "Download 7-Zip ([\\d\\.]+)"));
            await Check(NameGet.KLiteCodec, "KLiteCodec", VersionGet.GetInstance.KLiteCodec, () => Get.GetInstance.RegexMatch(Links.GetInstance.KLiteCodec, "Version ([\\d\\.]+)"));
            await Check(NameGet.Java, "Java", VersionGet.GetInstance.Java, () => Get.GetInstance.JavaJson(false));
            await Check(NameGet.ThemePatcher, "ThemePatcher", VersionGet.GetInstance.ThemePatcher, () => Get.GetInstance.RegexMatch("https://mhoefs.eu/software_uxtheme.php?lang=en", "UltraUXThemePatcher ([\\d\\.]+)"));
            await Check(NameGet.Sandboxie, "Sandboxie", VersionGet.GetInstance.Sandboxie, () => Get.GetInstance.GitHub(Links.GetInstance.Sandboxie, true));
        }

        private async Task Check(string name, string key, string version, Func<Task<string>> latest)
        {
            if (version == "")
                return;
            string newVersion = null;
            try { newVersion = await latest(); } catch { }
            if (!NewVersion(version, newVersion))
                return;
            Set("Update" + key, true);
            Set("Version" + key, newVersion);
            Notification.Show(Lang.GetInstance.UpdateText(name));
        }

        /// <summary>
        /// A site offers only its latest version, so any other version there is an update. Only
        /// the numbers count and trailing zeros are dropped: "18.0.8" and "DDU v18.0.8.0" are the
        /// same, and "05.03.2024" against "12.01.2024" is an update.
        /// </summary>
        public bool NewVersion(string version, string newVersion)
        {
            if (string.IsNullOrEmpty(newVersion))
                return false;
            Func<string, string> numbers = line => string.Join(".", Regex.Matches(line, "\\d+").Cast<Match>().Select(x => x.Value.TrimStart('0')).Reverse().SkipWhile(x => x == "").Reverse());
            return numbers(version) != numbers(newVersion);
        }

        /// <summary>
        /// Sets the current build aside and starts the program's own download. Its handler then
        /// removes the old build on success (DeleteDirectoryOld) or puts it back
        /// (ErrorUpdateDirectory).
        /// </summary>
        public void UpdateDirectory(Button button, string path)
        {
            try
            {
                SystemFile.GetInstance.DirectoryDelete(path + Old);
                Directory.Move(path, path + Old);
            }
            catch
            {
                Notification.Show(Lang.GetInstance.Translate("DeleteProgramStart"));
                return;
            }
            button.PerformClick();
        }

        public void UpdateFile(Button button, string path)
        {
            try
            {
                SystemFile.GetInstance.FileDelete(path + Old);
                File.Move(path, path + Old);
            }
            catch
            {
                Notification.Show(Lang.GetInstance.Translate("DeleteProgramStart"));
                return;
            }
            button.PerformClick();
        }

        /// <summary>
        /// path is the new build's folder, or the old folder itself where the folder name carries
        /// the version (DDU, VCRedist).
        /// </summary>
        public void DeleteDirectoryOld(string path)
        {
            if (path == null)
                return;
            string old = path.EndsWith(Old) ? path : path + Old;
            if (Directory.Exists(old) && DeleteOld(old))
                SystemFile.GetInstance.DirectoryDelete(old);
        }

        public void DeleteFileOld(string path)
        {
            if (File.Exists(path + Old) && DeleteOld(path))
                SystemFile.GetInstance.FileDelete(path + Old);
        }

        private bool DeleteOld(string path)
        {
            string name = Regex.Match(path, "([^\\\\/]*?)(\\.exe|\\.msi)?(old)?$").Groups[1].Value;
            return MessageBox.Show(name + ": " + Lang.GetInstance.Translate("DeleteOld") + "?", "Windows Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// After a failed update the new build is missing, so the old one takes its name again.
        /// </summary>
        public void ErrorUpdateDirectory(string path)
        {
            if (path == null)
                return;
            string name = path.EndsWith(Old) ? path.Remove(path.Length - Old.Length) : path;
            if (!Directory.Exists(name) && Directory.Exists(name + Old))
                Directory.Move(name + Old, name);
        }

        public void ErrorUpdateFile(string path)
        {
            if (!File.Exists(path) && File.Exists(path + Old))
                File.Move(path + Old, path);
        }
    }
}
