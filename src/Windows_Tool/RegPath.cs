/*
 * Supplies registry key paths as text, relative to a hive that each caller opens, with one shared
 * instance from GetInstance. Constant paths can be used without that instance; the instance fields
 * are built when it is first created. Several of those fields embed the user's SID from Users or
 * the account id from AccountId, so both are looked up at that moment and then cached for the rest
 * of the process.
 */
using Microsoft.Win32;
using System;
using System.Linq;
using System.Text.RegularExpressions;

namespace Windows_Tool
{
    public class RegPath
    {
        private static object SyncObject = new object();
        private static volatile RegPath Class;
        public static RegPath GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        // Tested again under the lock so racing threads create only one instance,
                        // whose field initializers read the registry through Users and AccountId.
                        if (Class == null) Class = new RegPath();
                    }
                }

                return Class;
            }
        }

        /// <summary>
        /// Static because the static AccountId lookup reads DefaultAccount; Toolbar is the base of
        /// ShellBrowser.
        /// </summary>
        public static string Toolbar = "Software\\Microsoft\\Internet Explorer\\Toolbar";
        public static string DefaultAccount = "Software\\Microsoft\\Windows\\CurrentVersion\\CloudStore\\Store\\Cache\\DefaultAccount";
        private static string _Users;
        public static string Users
        {
            get
            {
                // The current user's SID, which names the user's own subkey under HKEY_USERS.
                return _Users ?? (_Users = Save.RegPath.Users);
            }
        }
        /// <summary>
        /// Cache for AccountId; an empty result is cached too, because only null starts a new
        /// lookup.
        /// </summary>
        private static string _AccountId;
        public static string AccountId
        {
            get
            {
                // Lists the subkeys of DefaultAccount under HKEY_CURRENT_USER and keeps those that
                // start with "$de" and contain "$$". It takes the last one in listed order and
                // returns the text between its "$de$" and the next "$". A missing key, or no such
                // subkey, gives an empty string.
                return _AccountId ?? (_AccountId = Regex.Match(Registry.CurrentUser.OpenSubKey(DefaultAccount)?.GetSubKeyNames()?.GroupBy(g => g).Where(g => g.Key.StartsWith("$de") && g.Key.Contains("$$")).LastOrDefault()?.Key ?? "", @"\$de\$(.*?)\$").Groups[1].Value);
            }
        }

        //Software
        public const string Software = "Software";

        //Microsoft
        public const string Microsoft = "Software\\Microsoft";

        //SystemProtectedUserData
        public string AnyoneRead = "Software\\Microsoft\\Windows\\CurrentVersion\\SystemProtectedUserData\\" + Users + "\\AnyoneRead";
        /// <summary>
        /// Both AnyoneRead paths embed the SID from Users, fixed when the instance is built.
        /// </summary>
        public string AnyoneReadLockScreen = "Software\\Microsoft\\Windows\\CurrentVersion\\SystemProtectedUserData\\" + Users + "\\AnyoneRead\\LockScreen";

        //Windows
        public const string Windows = "Software\\Microsoft\\Windows";
        //CurrentVersion
        public const string CurrentVersion = "Software\\Microsoft\\Windows\\CurrentVersion";
        //ContentDeliveryManager
        public string ContentDeliveryManager = "Software\\Microsoft\\Windows\\CurrentVersion\\ContentDeliveryManager";
        //DesktopSpotlight
        public string DesktopSpotlightCreatives = "Software\\Microsoft\\Windows\\CurrentVersion\\DesktopSpotlight\\Creatives";
        public string DesktopSpotlightSettings = "Software\\Microsoft\\Windows\\CurrentVersion\\DesktopSpotlight\\Settings";
        //Explorer
        public const string Explorer = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer";
        //CLSID
        public string CLSID = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\CLSID";
        //HideDesktopIcons
        public string NewStartPanel = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\HideDesktopIcons\\NewStartPanel";
        //Streams
        public string StreamsDesktop = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Streams\\Desktop";
        //StuckRects3
        public string StuckRects3 = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StuckRects3";
        //Taskband
        public string Taskband = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Taskband";
        //Accent
        public string Accent = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Accent";
        //Wallpapers
        public string Wallpapers = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Wallpapers";
        /// <summary>
        /// Same CLSID as PhotoOfWindowsCLSID, here placed under the desktop namespace.
        /// </summary>
        public string PhotoOfWindows = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Desktop\\NameSpace\\{2cc5ca98-6485-489a-920e-b3e88a6ccce3}";
        //Advanced
        public const string Advanced = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced";
        //Control Panel
        public const string ControlPanel = "Control Panel";
        /// <summary>
        /// Control Panel paths sit directly under the hive, not under Software.
        /// </summary>
        public string CP_Accessibility = "Control Panel\\Accessibility";
        public string Colors = "Control Panel\\Colors";
        public string Desktop = "Control Panel\\Desktop";
        public string International = "Control Panel\\International";
        public string DesktopSlideshow = "Control Panel\\Personalization\\Desktop Slideshow";
        //People
        public string People = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\\People";
        //ShoulderTap
        public string ShoulderTap = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Advanced\\People\\ShoulderTap";
        //Feeds
        public const string Feeds = "Software\\Microsoft\\Windows\\CurrentVersion\\Feeds";
        //DSB
        public string DSB = "Software\\Microsoft\\Windows\\CurrentVersion\\Feeds\\DSB";
        //LockScreen
        public string LockScreen = "Software\\Microsoft\\Windows\\CurrentVersion\\Lock Screen";
        //PenWorkspace
        public string PenWorkspace = "Software\\Microsoft\\Windows\\CurrentVersion\\PenWorkspace";
        //Personalize
        public string Personalize = "Software\\Microsoft\\Windows\\CurrentVersion\\Themes\\Personalize";
        //Search
        public string Search = "Software\\Microsoft\\Windows\\CurrentVersion\\Search";
        //Start
        public string Start = "Software\\Microsoft\\Windows\\CurrentVersion\\Start";
        /// <summary>
        /// These three names embed AccountId between "$de$" and the rest of the name, the part that
        /// AccountId extracts. If AccountId was empty at construction, the names keep an empty slot
        /// for the instance's lifetime.
        /// </summary>
        public string StartTilegrid = DefaultAccount + "\\$de$" + AccountId + "$start.tilegrid$windows.data.curatedtilecollection.tilecollection\\Current";
        public string WindowsData = DefaultAccount + "\\$de$" + AccountId + "$$windows.data.unifiedtile.startglobalproperties\\Current";
        public string LockScreenPinnedTiles = DefaultAccount + "\\$de$" + AccountId + "$lockscreenpinnedtiles$windows.data.curatedtilecollection.tilecollection\\Current";
        /// <summary>
        /// Unlike the three above, these are fixed Explorer paths with no account part.
        /// </summary>
        public string StartPage2 = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\StartPage2";
        public string Sizer = "Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Modules\\GlobalSettings\\Sizer";
        //Themes
        public string Themes = "Software\\Microsoft\\Windows\\CurrentVersion\\Themes";
        //Uninstall
        public string Uninstall = "Software\\Microsoft\\Windows\\CurrentVersion\\Uninstall";
        //CDP
        public string CDP = "Software\\Microsoft\\Windows\\CurrentVersion\\CDP";
        //DWM
        public string DWM = "Software\\Microsoft\\Windows\\DWM";
        //Shell Bags Desktop
        public string BagsDesktop = "Software\\Microsoft\\Windows\\Shell\\Bags\\1\\Desktop";

        //Windows NT
        public const string TabletTip = "Software\\Microsoft\\TabletTip";
        public const string WindowsNTCurrentVersion = "Software\\Microsoft\\Windows NT\\CurrentVersion";
        /// <summary>
        /// Accessibility appears both here and under Control Panel as CP_Accessibility, and the
        /// prefixes tell the two fields apart.
        /// </summary>
        public string NTCV_Accessibility = "Software\\Microsoft\\Windows NT\\CurrentVersion\\Accessibility";

        public string MyPath = "Software\\Windows Tool";
        //StartIsBack
        public string StartIsBack = "Software\\StartIsBack";
        //QTTabBar
        public string QTTabBar = "Software\\Quizo\\QTTabBar";
        //TrayNotify
        public string TrayNotify = "Software\\Classes\\Local Settings\\Software\\Microsoft\\Windows\\CurrentVersion\\TrayNotify";
        //Classes
        public const string Classes = "Software\\Classes";
        //Photo Of Windows CLSID
        public string PhotoOfWindowsCLSID = "Software\\Classes\\CLSID\\{2cc5ca98-6485-489a-920e-b3e88a6ccce3}";
        //TabletTip
        public string TabletTip17 = "Software\\Microsoft\\TabletTip\\1.7";
        public string TabletTipUserCustomTheme = "Software\\Microsoft\\TabletTip\\1.7\\UserCustomTheme";
        //Touchpad
        public string Touchpad = "Software\\Microsoft\\Touchpad";
        //Lighting
        public string Lighting = "Software\\Microsoft\\Lighting";
        //Narrator
        public string Narrator = "Software\\Microsoft\\Narrator";
        //Toolbar
        public string ShellBrowser = Toolbar + "\\ShellBrowser";
        //Keyboard Layout
        public const string KeyboardLayout = "Keyboard Layout";
    }
}
