/*
 * Keeps one shared instance that saves Windows and application settings to a compressed backup
 * file and reads them back. The backup folder comes from the registry, or from the startup folder
 * when none is set, with NameSave appended. CheckDisk or CheckDir must run first, because they are
 * what set PathSave, which every file path here is built from. Export methods such as
 * DesktopExport fill the section fields. WriteFile then serializes all sections to JSON,
 * compresses the text into Backup.wt and clears the sections, and ReadFile turns that file back
 * into Save for the import checks.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Windows_Tool.Lib;

namespace Windows_Tool.Save
{
    using Windows_Tool.Save.Saved;

    public partial class Saves
    {
        /// <summary>
        /// Holds the single instance; it is volatile so that the unlocked null check in GetInstance
        /// sees a fully published object.
        /// </summary>
        private static volatile Saves Class;

        /// <summary>
        /// Uses double-checked locking: the outer check skips the lock once the instance exists,
        /// and the inner check stops a second thread that waited on the lock from creating another
        /// instance.
        /// </summary>
        public static Saves GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Saves();
                }

                return Class;
            }
        }

        private static readonly object SyncObject = new object();

        /// <summary>
        /// Holds the backup last loaded by ReadFile; it is null when no backup file existed, and
        /// CheckDesktopImport dereferences it without a check.
        /// </summary>
        private Save Save;

        /// <summary>
        /// Set only by CheckDisk and CheckDir. Until one of them runs it is null, and PathFile then
        /// comes out as just "\Backup.wt".
        /// </summary>
        public string PathSave { get; private set; }

        public string PathFile => PathSave + "\\Backup.wt";

        /// <summary>
        /// Builds the backup folder path from the stored backup path, or from the startup folder
        /// when that is null. NameSave is appended only if it is not already in the path, with a
        /// separator added only when needed. For example, "D:\Saves" gives
        /// "D:\Saves\BackupSettings", "D:\" gives "D:\BackupSettings", and "D:\BackupSettings"
        /// stays unchanged.
        /// </summary>
        public string GetPath()
        {
            string path = RegValue.GetInstance.PathBackup;
            path = path != null ? path : Application.StartupPath;
            path += path.Contains(NameSave) == true ? "" : (path.EndsWith("\\") == true ? "" : "\\") + NameSave;

            return path;
        }

        /// <summary>
        /// Refreshes PathSave and refuses a drive that is not ready or has under 100000 bytes free.
        /// Paths starting with "\\" return true before DriveInfo is built, so network shares get no
        /// free-space check.
        /// </summary>
        public bool CheckDisk()
        {
            PathSave = GetPath();
            if (PathSave.StartsWith("\\\\") == true) return true;

            DriveInfo drive = new DriveInfo(Path.GetPathRoot(PathSave));
            if (drive.IsReady == false || drive.AvailableFreeSpace < 100000)
            {
                MessageBox.Show(Lang.GetInstance.Translate("DiskNull"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Refreshes PathSave and reports false with a message when the folder does not exist;
        /// nothing is created here.
        /// </summary>
        public bool CheckDir()
        {
            PathSave = GetPath();
            if (Directory.Exists(PathSave) == false)
            {
                MessageBox.Show(Lang.GetInstance.Translate("PathNull"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Creates the backup folder if needed and overwrites Backup.wt with a single snapshot of
        /// every section field.
        /// </summary>
        public async Task WriteFile()
        {
            if (!Directory.Exists(PathSave))
                Directory.CreateDirectory(PathSave);

            using (StreamWriter sw = new StreamWriter(PathFile))
            {
                // The JSON text is compressed as a whole string before it is written, and ReadFile
                // reverses these steps in the opposite order.
                await sw.WriteAsync(Compression.GetInstance.Compress(new JavaScriptSerializer().Serialize(new Save
                {
                    Desktop = Desktop_,
                    TaskBar = TaskBar_,
                    Personalization = Personalization_,
                    Start = Start_,
                    Explorer = Explorer_,
                    System = System_,
                    Sandboxie = Sandboxie_,
                    SoundPad = SoundPad_,
                    UbisoftGames = UbisoftGames_,
                    Steam = Steam_,
                    BattleNet = BattleNet_,
                    OriginGames = OriginGames_
                })));
            }

            // Resets every section after writing, so a section that a later backup run does not
            // export goes out as its default instead of repeating this run's data.
            Desktop_ = default(Desktop);
            TaskBar_ = default(TaskBar);
            Personalization_ = default(Personalization);
            Start_ = default(Start);
            Explorer_ = default(Explorer);
            System_ = default(System);
            Sandboxie_ = default(Sandboxie);
            SoundPad_ = default(SoundPad);
            UbisoftGames_ = default(UbisoftGames);
            Steam_ = default(Steam);
            BattleNet_ = default(BattleNet);
            OriginGames_ = default(OriginGames);
        }

        public async Task ReadFile()
        {
            // With no backup file, Save is null, so no earlier backup's values stay behind and
            // callers reading Save.Desktop must allow for that.
            if (File.Exists(PathFile) == false) { Save = null; return; }
            // Reads the whole file, decompresses it and deserializes the JSON into Save, which is
            // the exact reverse of WriteFile.
            using (StreamReader sr = new StreamReader(PathFile))
                Save = new JavaScriptSerializer().Deserialize<Save>(Compression.GetInstance.Decompress(await sr.ReadToEndAsync()));
        }

        /// <summary>
        /// Appended to the backup path by GetPath, and also used to leave out any desktop path
        /// containing it when desktop files are copied.
        /// </summary>
        public const string NameSave = "BackupSettings";

        /// <summary>
        /// Filled by DesktopExport and cleared again by WriteFile.
        /// </summary>
        public Desktop Desktop_;

        private const string Desktop_ini = "desktop.ini";
        private const string Desktop = "Desktop";
        private const string Public = "Public";
        private const string UserPC = "User";
        private const string SlideShow_ini = "slideshow.ini";
        /// <summary>
        /// BackgroundType 0 is a picture wallpaper, 1 a solid colour, 2 a slideshow and 3 the
        /// spotlight.
        /// </summary>
        private const int BackTypeDef = 0;
        /// <summary>
        /// Relative to the roaming profile folder; slideshow.ini is copied from here when the
        /// background is a slideshow.
        /// </summary>
        private const string Themes = "Microsoft\\Windows\\Themes";
        private string UserProfileDesktop => SysFolder.GetInstance.Desktop;
        private string PathPublic => Path.Combine(SysFolder.GetInstance.Users, Public);
        private string PublicDesktop => PathPublic + "\\" + Desktop;
        private string PathQuickLaunch => SysFolder.GetInstance.Roaming + "\\Microsoft\\Internet Explorer\\" + QuickLaunch;
        private string PathLinks => SysFolder.GetInstance.UserProfile + "\\" + Links;
        private const string LockScreenSlideshow = "Microsoft\\Windows\\LockScreenSlideshow";
        /// <summary>
        /// The lock-screen images of the account, one folder per image ("LockScreen_A" ...).
        /// </summary>
        private string ReadOnly => Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + "\\Microsoft\\Windows\\SystemData\\" + RegPath.Users + "\\ReadOnly";
        /// <summary>
        /// One folder per account (named by its SID) holding the account pictures.
        /// </summary>
        private string PathAvatar => PathPublic + "\\AccountPictures";

        /// <summary>
        /// Native shell and user32 entry points declared for this class; the string parameters
        /// marked CharSet.Unicode are passed as UTF-16.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern int SHQueryRecycleBin(string pszRootPath, ref SHQUERYRBINFO pSHQueryRBInfo);

        [DllImport("user32.dll")]
        private static extern int SystemParametersInfo(int uiAction, int uiParam, string pvParam, int fWinIni);

        [DllImport("user32.dll")]
        private static extern bool SetSysColors(int cElements, int[] lpaElements, int[] lpaRgbValues);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);

        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHParseDisplayName(string path, int pbc, out IntPtr pid, int num, int numOut);

        [DllImport("shell32.dll", CharSet = CharSet.Unicode)]
        private static extern int SHGetNameFromIDList(IntPtr pid, uint name, out IntPtr path);

        [DllImport("shell32.dll")]
        private static extern int ILGetSize(IntPtr pid);

        /// <summary>
        /// Set by CheckDesktopExport from the Explorer HideIcons value. DesktopExport reads it, so
        /// the check must run before the export.
        /// </summary>
        private bool HideIcons;

        /// <summary>
        /// Filled by CheckDesktopExport only when icons are shown. DesktopExport reads it only on
        /// that path, and stores it only when icon positions are kept.
        /// </summary>
        private List<IconLocation> IconLocations;

        private const string FileExt = "HideFileExt";

        /// <summary>
        /// Shell class IDs whose DefaultIcon keys are exported with the desktop, and for PC and
        /// Trash the whole class key as well.
        /// </summary>
        const string PC = "{20D04FE0-3AEA-1069-A2D8-08002B30309D}";
        const string User = "{59031A47-3F72-44A7-89C5-5595FE6B30EE}";
        const string Trash = "{645FF040-5081-101B-9F08-00AA002F954E}";
        const string LAN = "{F02C1A0D-BE21-4350-88B0-7367FC96EF3C}";

        private const string DefaultIcon = "DefaultIcon";

        /// <summary>
        /// Exact-match patterns for the desktop Sort value written as hyphenated hex text. Each
        /// sort kind has two variants, mapped to the plain and the "2" SortType, and a value that
        /// matches none leaves SortType.None.
        /// </summary>
        const string Sort = "00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-00-01-00-00-00-";
        const string NameSort = Sort + "30-F1-25-B7-EF-47-1A-10-A5-F1-02-60-8C-9E-EB-AC-0A-00-00-00-01-00-00-00";
        const string NameSort2 = Sort + "30-F1-25-B7-EF-47-1A-10-A5-F1-02-60-8C-9E-EB-AC-0A-00-00-00-FF-FF-FF-FF";
        const string SizeSort = Sort + "30-F1-25-B7-EF-47-1A-10-A5-F1-02-60-8C-9E-EB-AC-0C-00-00-00-01-00-00-00";
        const string SizeSort2 = Sort + "30-F1-25-B7-EF-47-1A-10-A5-F1-02-60-8C-9E-EB-AC-0C-00-00-00-FF-FF-FF-FF";
        const string TypeSort = Sort + "A6-6A-63-28-3D-95-D2-11-B5-D6-00-C0-4F-D9-18-D0-0B-00-00-00-01-00-00-00";
        const string TypeSort2 = Sort + "A6-6A-63-28-3D-95-D2-11-B5-D6-00-C0-4F-D9-18-D0-0B-00-00-00-FF-FF-FF-FF";
        const string DataSort = Sort + "30-F1-25-B7-EF-47-1A-10-A5-F1-02-60-8C-9E-EB-AC-0E-00-00-00-01-00-00-00";
        const string DataSort2 = Sort + "30-F1-25-B7-EF-47-1A-10-A5-F1-02-60-8C-9E-EB-AC-0E-00-00-00-FF-FF-FF-FF";

        /// <summary>
        /// Section fields filled by the matching export methods and written together by WriteFile.
        /// </summary>
        public TaskBar TaskBar_;
        public Personalization Personalization_;
        public Start Start_;
        private string _pathStartIsBack;
        public Explorer Explorer_;
        public System System_;

        private const string Leppsoft = "Leppsoft";
        private const string SoundPad = "SoundPad";
        public SoundPad SoundPad_;

        private const string NetLimiter = "NetLimiter";
        private const string Stats = "Stats";
        private const string nlsvc = "nlsvc";
        private const string nl_client_settings = "nl_client_settings.serialized";
        private const string nl_settings = "nl_settings.xml";
        private static int? _VersionNetLimiter;

        private const string FileSandboxie = "Sandboxie.ini";
        private const string ServiceSandboxie = "SbieSvc";
        public Sandboxie Sandboxie_;

        private const string FileVirtualBox = "VirtualBox.xml";
        private const string PathVirtualBox = ".VirtualBox";

        private const string Discord = "Discord";
        private const string DiscordSettings = "settings.json";
        private const string Discord_leveldb = "Discord\\Local Storage\\leveldb";

        public UbisoftGames UbisoftGames_;
        private string _pathSteam;
        public Steam Steam_;
        public BattleNet BattleNet_;
        public OriginGames OriginGames_;

        /// <summary>
        /// Prepares a desktop export and reports whether it may go on. When desktop icons are
        /// hidden it returns true at once, because no files or positions will be captured.
        /// Otherwise it stops if an .exe on either desktop is running. It then refreshes and reads
        /// the icon positions into IconLocations and asks the user to confirm when two icons share
        /// the same name.
        /// </summary>
        public async Task<bool> CheckDesktopExport()
        {
            // Registry.CurrentUser turns into its key name here, so this reads the
            // HKEY_CURRENT_USER path with 0 as the default when the value is missing.
            HideIcons = (int)Registry.GetValue(
                            Registry.CurrentUser + "\\" + "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced",
                            "HideIcons", 0) == 1;
            if (HideIcons) return true;

            string name = RunningDesktopPrograms();
            if (name != "")
            {
                MessageBox.Show(Lang.GetInstance.Translate("ProcessOnDesktop") + ":" + Environment.NewLine + name, "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            await IconsLocation.GetInstance.Refresh();
            IconLocations = IconsLocation.GetInstance.Export();

            // When extensions are shown (HideFileExt is 0) the icon is named "desktop.ini",
            // otherwise just "desktop". Entries with that name are left out, so the desktop.ini
            // files of the user and public desktops are not reported as duplicates.
            string desktop = "desktop" + (HideFileExt == 0 ? ".ini" : "");
            // Lists each name that appears more than once. Two "Notes.txt" icons give "Notes.txt"
            // once, and then OK goes on while Cancel aborts.
            IEnumerable<string> match = IconLocations.Where(w => w.Name.Contains(desktop) == false).GroupBy(g => g.Name).Where(g => g.Count() > 1).Select(s => s.Key);
            if (match.Count() > 0 && MessageBox.Show(
                Lang.GetInstance.Translate("IdenticalFiles") + ":" + Environment.NewLine +
                    string.Join(",", match) + Environment.NewLine +
                    Environment.NewLine +
                    Lang.GetInstance.Translate("PromptDesktop"),
                    "Windows Tool", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.Cancel)
                return false;

            return true;
        }

        /// <summary>
        /// Captures the desktop into Desktop_: the wallpaper and background settings, related
        /// registry values, the files on the user and public desktops, symbolic links, icon layout
        /// and Explorer view flags. Any exception removes the partly written Desktop folder, shows
        /// the error and returns false.
        /// </summary>
        public async Task<bool> DesktopExport()
        {
            try
            {
                // Clears the earlier desktop copy first, so files removed from the desktop since
                // the last backup do not stay behind.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Desktop);
                List<Reg> listRegs = new List<Reg>();

                bool refresh = true;
                int backType = BackTypeDef;
                BackgroundColor backColor = new BackgroundColor { Null = true };
                string wallPaper = "";
                string wallpaperStyle = "";

                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.Desktop))
                {
                    List<NameValueKind> NameValues = new List<NameValueKind>();

                    wallPaper = Convert.ToString(key.GetValue("WallPaper"));

                    // Reads WallpaperStyle and TileWallpaper into NameValues with the given
                    // defaults. The style is also kept in wallpaperStyle for the colour decision
                    // below.
                    wallpaperStyle = (string)RegEdit.GetInstance.GetAddValuesCheck(key, "WallpaperStyle", "10", RegistryValueKind.String, ref NameValues);
                    RegEdit.GetInstance.GetAddValuesCheck(key, "TileWallpaper", "0", RegistryValueKind.String, ref NameValues);

                    RegEdit.GetInstance.AddReg(key.Name, NameValues, ref listRegs);
                }

                using (var key = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.Wallpapers))
                {
                    backType = (int)key.GetValue("BackgroundType", BackTypeDef);

                    // For a slideshow, slideshow.ini goes into the backup Desktop folder and the
                    // slideshow directory value is recorded. For the spotlight, the wallpaper path
                    // is dropped and Refresh is turned off.
                    if (backType == 2)
                    {
                        await SystemFile.GetInstance.CopyFile(SysFolder.GetInstance.Roaming + "\\" + Themes + "\\" + SlideShow_ini, PathSave + "\\" + Desktop);

                        List<NameValueKind> NameValues = new List<NameValueKind>();
                        RegEdit.GetInstance.GetNameValues(key, "SlideshowDirectoryPath", ref NameValues);

                        RegEdit.GetInstance.AddReg(key.Name, NameValues, ref listRegs);
                    }
                    else if (backType == 3)
                    {
                        wallPaper = "";
                        refresh = false;
                    }
                }

                // The background colour is kept for a solid colour and for WallpaperStyle "0" or
                // "6". Only the solid-colour case also turns Refresh off.
                if (backType == 1 || wallpaperStyle == "0" || wallpaperStyle == "6")
                {
                    if (backType == 1) refresh = false;

                    // Parses the "R G B" text of the Colors Background value, using "0 0 0" when
                    // it is missing. For example, "58 110 165" gives R=58, G=110 and B=165. Text
                    // with fewer than three numbers throws, and the catch block handles that.
                    byte[] background = ((string)Registry.GetValue(Registry.CurrentUser.Name + "\\" + RegPath.GetInstance.Colors, "Background", null) ?? "0 0 0")
                        .Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Select(x => Convert.ToByte(x)).ToArray();

                    backColor.Null = false;
                    backColor.R = background[0];
                    backColor.G = background[1];
                    backColor.B = background[2];
                }

                // Exported before the hidden-icons branch, so the slideshow settings are saved in
                // both cases.
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.DesktopSlideshow, RegValues.GetInstance.DesktopSlideshow, ref listRegs);

                // With icons hidden, only the background and registry values are saved; no desktop
                // files, links, positions or view flags are captured.
                if (HideIcons)
                {
                    Desktop_ = new Desktop
                    {
                        HideIcon = true,
                        Refresh = refresh,
                        BackType = backType,
                        BackColor = backColor,
                        WallPaper = wallPaper,
                        ListRegs = listRegs,
                    };

                    return true;
                }

                // GetAllFiles adds every symbolic link it finds to this list through the ref
                // parameter, for both desktops.
                List<Symbolic> listSymbolic = new List<Symbolic>();

                // User desktop entries whose path contains NameSave are skipped, so a backup
                // folder placed on the desktop is not copied into itself.
                bool userCopied = await SystemFile.GetInstance.CopyAllFiles(UserProfileDesktop, PathSave + "\\" + Desktop + "\\" + UserPC,
                    SystemFile.GetInstance.GetAllFiles(UserProfileDesktop, ref listSymbolic).Where(x => x.Contains(NameSave) == false).ToList());

                bool publicCopied = await SystemFile.GetInstance.CopyAllFiles(PublicDesktop, PathSave + "\\" + Desktop + "\\" + Public,
                    SystemFile.GetInstance.GetAllFiles(PublicDesktop, ref listSymbolic));

                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.NewStartPanel, RegValues.GetInstance.NewStartPanel, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.Themes, RegValues.GetInstance.Themes, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.CLSID + "\\" + PC + "\\" + DefaultIcon, RegValues.GetInstance.CLSID_PC, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.CLSID + "\\" + User + "\\" + DefaultIcon, RegValues.GetInstance.CLSID_User, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.CLSID + "\\" + Trash + "\\" + DefaultIcon, RegValues.GetInstance.CLSID_Trash, ref listRegs);
                RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.CLSID + "\\" + LAN + "\\" + DefaultIcon, RegValues.GetInstance.CLSID_LAN, ref listRegs);

                new List<string> { PC, Trash }.ForEach(name => RegEdit.GetInstance.ExportKey(Registry.CurrentUser, RegPath.GetInstance.CLSID + "\\" + name, RegValues.GetInstance.CLSID, ref listRegs));

                SortType sortType = SortType.None;
                int FFlags;
                int Size;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey(RegPath.GetInstance.BagsDesktop))
                {
                    // Defaults apply when a value is missing: FFlags 1075839524 and icon size 48.
                    FFlags = (int)key.GetValue("FFlags", 1075839524);
                    Size = (int)key.GetValue("IconSize", 48);
                    switch (RegEdit.GetInstance.BinaryExport((byte[])key.GetValue("Sort")))
                    {
                        case NameSort:
                            sortType = SortType.Name;
                            break;
                        case NameSort2:
                            sortType = SortType.Name2;
                            break;
                        case SizeSort:
                            sortType = SortType.Size;
                            break;
                        case SizeSort2:
                            sortType = SortType.Size2;
                            break;
                        case TypeSort:
                            sortType = SortType.Type;
                            break;
                        case TypeSort2:
                            sortType = SortType.Type2;
                            break;
                        case DataSort:
                            sortType = SortType.Data;
                            break;
                        case DataSort2:
                            sortType = SortType.Data2;
                            break;
                    }
                }

                // Four FFlags values count here: 1075839521 means auto-arrange only, 1075839524
                // (the default) grid only, and 1075839525 both. Any other value sets neither.
                bool AutoArrange = FFlags == 1075839521 || FFlags == 1075839525;
                // Icon positions are kept only when icons are placed freely, meaning neither
                // auto-arranged nor sorted. The monitor sizes are saved with them so an import can
                // compare screens, and both are null otherwise.
                bool SaveLocation = AutoArrange == false && sortType == SortType.None;

                bool Hidden = false;
                bool SuperHidden = false;
                using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced"))
                {
                    // Hidden defaults to 2 and so reads false when the value is missing; only the
                    // value 1 counts as true for either flag.
                    Hidden = (int)key.GetValue("Hidden", 2) == 1;
                    SuperHidden = (int)key.GetValue("ShowSuperHidden", 0) == 1;
                }

                Desktop_ = new Desktop
                {
                    Hidden = Hidden,
                    SuperHidden = SuperHidden,
                    UserDesktop = File.Exists(UserProfileDesktop + "\\" + Desktop_ini),
                    PublicDesktop = File.Exists(PublicDesktop + "\\" + Desktop_ini),
                    AutoArrange = AutoArrange,
                    Grid = FFlags == 1075839524 || FFlags == 1075839525,
                    Refresh = refresh,
                    HideFileExt = HideFileExt,
                    Size = Size,
                    BackType = backType,
                    BackColor = backColor,
                    WallPaper = wallPaper,
                    SortType = sortType,
                    MonitorSizes = SaveLocation ? Screen.AllScreens.Select(screen =>
                        new MonitorSize
                        {
                            W = screen.Bounds.Width,
                            H = screen.Bounds.Height,
                        }).ToList() : null,
                    ListSymbolics = listSymbolic,
                    ListLocations = SaveLocation ? IconLocations : null,
                    ListRegs = listRegs
                };

                // Succeeds if anything at all was captured. userCopied | publicCopied evaluates both flags
                // before the || chain.
                return userCopied | publicCopied || IconLocations.Count > 0 || listRegs.Count > 0 || listSymbolic.Count > 0;
            }
            catch (Exception exp)
            {
                // Removes whatever part of the desktop copy was written before the failure.
                SystemFile.GetInstance.DirectoryDelete(PathSave + "\\" + Desktop);
                ErrorWindow.Show(SaveException(Lang.GetInstance.NameDesktop) + exp.ToString());
                return false;
            }
        }

        /// <summary>
        /// Checks whether a loaded backup's desktop can be restored, and needs Save from ReadFile
        /// with a Desktop section. A backup without icon positions (MonitorSizes null) passes
        /// straight away. Otherwise it stops on running desktop programs, asks when the saved
        /// wallpaper file is gone, and asks when the monitors differ in count or size.
        /// </summary>
        public bool CheckDesktopImport()
        {
            if (Save.Desktop.MonitorSizes == null) return true;

            string name = RunningDesktopPrograms();
            if (name != "")
            {
                MessageBox.Show(Lang.GetInstance.Translate("ProcessOnDesktop") + ":" + Environment.NewLine + name, "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return false;
            }

            if (string.IsNullOrEmpty(Save.Desktop.WallPaper) == false && File.Exists(Save.Desktop.WallPaper) == false)
                if (MessageBox.Show(
                    Lang.GetInstance.Translate("NoExistsWallPaper"),
                    "Windows Tool", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                    return false;

            Screen[] screens = Screen.AllScreens;
            bool errorSize = false;

            // Collects labels such as "Monitor 2, Monitor 3" for screens whose size differs from
            // the saved one.
            string monitor = "";
            int i = 0;

            // Each current screen i is compared against the saved size j at its own position, so
            // i counts monitors, and a screen beyond the saved ones is not compared.
            screens.Select(screen =>
            new MonitorSize
            {
                W = screen.Bounds.Width,
                H = screen.Bounds.Height,
            }).ToList().ForEach(x =>
            {
                int j = 0;
                Save.Desktop.MonitorSizes.ForEach(y =>
                {
                    if (j++ == i && (x.W != y.W || x.H != y.H))
                    {
                        if (i < screens.Length)
                        {
                            if (errorSize) monitor += ", ";
                            monitor += $"Monitor {i + 1}";

                            errorSize = true;
                        }
                    }
                });

                i++;
            });

            // For example, saved sizes 1920x1080 and 1280x1024 against current 1920x1080 and
            // 1600x900 give "Monitor 2" plus the size message. One current screen against two
            // saved screens gives the count message instead. More screens than saved adds nothing.
            string message =
                (screens.Length < Save.Desktop.MonitorSizes.Count ?
                    Lang.GetInstance.Translate("DifferenceCountMonitor") + Environment.NewLine
                : "") +
                (errorSize ? $"{monitor} {Lang.GetInstance.Translate("DifferenceSizeMonitor")}" + Environment.NewLine : "");

            // Any difference leads to an OK/Cancel prompt, where OK restores anyway and Cancel
            // aborts.
            if (message != "" && MessageBox.Show(
                     message + Environment.NewLine +
                    Lang.GetInstance.Translate("DifferenceMonitor") + "." + Environment.NewLine +
                    Lang.GetInstance.Translate("DifferenceMonitor2") + " OK",
                    "Windows Tool", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                return false;

            return true;
        }

        /// <summary>
        /// Builds the translated error header for a section name, followed by a line break so the
        /// exception text starts on a new line.
        /// </summary>
        private string SaveException(string name) => Lang.GetInstance.Error(name) + ":" + Environment.NewLine;

        /// <summary>
        /// Returns the names of running processes that come from an .exe directly in either desktop
        /// folder, one name per line, or "" when there are none. Subfolders are not searched. For
        /// example, "...\Desktop\tool.exe" becomes "tool", which matches only if the process's main
        /// module path contains a desktop path.
        /// </summary>
        private string RunningDesktopPrograms()
        {
            string running = "";

            IEnumerable<string> names = Directory.GetFiles(UserProfileDesktop)
                .Concat(Directory.GetFiles(PublicDesktop))
                .Where(w => w.EndsWith(".exe")).Select(s => s.Substring(s.LastIndexOf("\\") + 1).Replace(".exe", ""));

            names.ToList().ForEach(name =>
            {
                if (Process.GetProcessesByName(name).Any(a =>
                a.MainModule.FileName.Contains(UserProfileDesktop) || a.MainModule.FileName.Contains(PublicDesktop)))
                    running += name + Environment.NewLine;
            });

            return running;
        }

        /// <summary>
        /// Shared file, folder and registry names. Links and QuickLaunch feed PathLinks and
        /// PathQuickLaunch above.
        /// </summary>
        private const string FileExplorerAutomaticDestinations = "f01b4d95cf55d32a.automaticDestinations-ms",
            Links = "Links",
            FileExplorer = "File Explorer.lnk",
            MicrosoftEdge = "Microsoft Edge.lnk",
            ShowsDesktop = "Shows Desktop.lnk",
            WindowSwitcher = "Window Switcher.lnk",
            TaskBar = "TaskBar",
            Personalization = "Personalization",
            SlideshowLibrary = "Slideshow.library-ms",
            Avatar = "Avatar",
            Start = "Start",
            QuickLaunch = "Quick Launch",
            UserPinned = "User Pinned",
            DataSave = "ProgramData",
            UninstallOldQTTabBar = "SOFTWARE\\WOW6432Node\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{7EDF4F60-E41A-4D55-8400-A633443C0065}",
            UninstallNewQTTabBar = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Uninstall\\{13016E80-C7E5-4610-B149-FA8381CEE008}",
            StartBin = "start2.bin",
            PathExplorer = "Microsoft\\Windows\\Recent\\AutomaticDestinations",
            Programs = "Microsoft\\Windows\\Start Menu\\Programs",
            LocalState = "Packages\\Microsoft.Windows.StartMenuExperienceHost_cw5n1h2txyewy\\LocalState",
            PathShell = "Local Settings\\Software\\Microsoft\\Windows\\Shell";

        /// <summary>
        /// Reads and writes the Explorer HideFileExt value, where 1 hides extensions and is the
        /// default when missing. The setter stores the int as a DWORD, and CheckDesktopExport reads
        /// it to choose how desktop.ini is named.
        /// </summary>
        private int HideFileExt
        {
            get
            {
                return (int)Registry.GetValue(Registry.CurrentUser + "\\" + "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced", FileExt, 1);
            }

            set
            {
                Registry.SetValue(Registry.CurrentUser + "\\" + "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced", FileExt, value);
            }
        }

        /// <summary>
        /// Deletes every top-level file in path; subfolders are not touched. When value is true,
        /// desktop.ini is kept, and if it is missing it is created as Unicode text with a blank
        /// line and the content, then marked hidden, system and archive. When value is false,
        /// desktop.ini is deleted with the rest.
        /// </summary>
        private void DesktopClean(bool value, string path, string content)
        {
            var files = Directory.GetFiles(path).ToList();

            if (value)
            {
                path += "\\" + Desktop_ini;
                if (File.Exists(path) == false)
                {
                    using (StreamWriter sw = new StreamWriter(path, true, Encoding.Unicode))
                        sw.WriteLine(Environment.NewLine + content);

                    new FileInfo(path).Attributes = FileAttributes.Hidden | FileAttributes.System | FileAttributes.Archive;
                }

                // Removes desktop.ini from the list so the file just kept or created is not
                // deleted by the loop below.
                files = files.Where(w => w.Contains(Desktop_ini) == false).ToList();
            }

            files.ForEach(file => File.Delete(file));
        }
    }
}
