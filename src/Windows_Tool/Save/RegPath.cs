/*
 * Collects the registry subkey paths, relative to a hive, that the settings export and import use.
 * Constant segments are combined into instance string fields through interpolation. A few of those
 * paths embed two lazily cached statics: Users, read through WMI, and AccountId, taken from a
 * subkey name under the DefaultAccount cache key. Because instance field initializers run at
 * construction, the first GetInstance call performs both the WMI query and the registry read.
 * RegEdit's imports also use Users and AccountId to rewrite keys that were saved on another
 * account.
 */
using System;
using System.Linq;
using System.Management;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace Windows_Tool.Save
{
    public class RegPath
    {
        /// <summary>
        /// Shared instance, volatile for the same reason as in RegEdit.
        /// </summary>
        private static volatile RegPath Class;
        private static Object SyncObject = new object();

        public RegPath()
        {
        }

        /// <summary>
        /// Same double-checked locking as RegEdit.GetInstance. The public constructor still allows
        /// separate instances, each of which builds its paths again from the cached statics.
        /// </summary>
        public static RegPath GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                        {
                            Class = new RegPath();
                        }
                    }
                }

                return Class;
            }
        }

        /// <summary>
        /// These constants are combined into other constants and into the interpolated fields
        /// below; none of them names a hive.
        /// </summary>
        public const string Software = "Software";
        public const string Microsoft = @"Software\Microsoft";
        public const string Windows = @"Software\Microsoft\Windows";
        public const string CurrentVersion = @"Software\Microsoft\Windows\CurrentVersion";
        public const string Explorer = @"Software\Microsoft\Windows\CurrentVersion\Explorer";
        public const string Advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
        public const string ControlPanel = @"Control Panel";
        public const string KeyboardLayout = @"Keyboard Layout";
        public const string Classes = @"Software\Classes";
        public const string TabletTip = @"Software\Microsoft\TabletTip";
        public const string Toolbar = @"Software\Microsoft\Internet Explorer\Toolbar";
        public const string ShellBrowser = @"Software\Microsoft\Internet Explorer\Toolbar\ShellBrowser";
        public const string WindowsNTCurrentVersion = @"Software\Microsoft\Windows NT\CurrentVersion";
        public const string Feeds = @"Software\Microsoft\Windows\CurrentVersion\Feeds";
        /// <summary>
        /// Unlike the constants above, this is a mutable static field, and AccountId reads it only
        /// on its first access.
        /// </summary>
        public static string DefaultAccount = @"Software\Microsoft\Windows\CurrentVersion\CloudStore\Store\Cache\DefaultAccount";

        /// <summary>
        /// Backing field for Users; it stays null until the first read.
        /// </summary>
        private static string _Users;
        /// <summary>
        /// The current user's SID, which names the user's own subkey under HKEY_USERS, cached after
        /// the first read. It comes from WMI: backslashes and quotes are escaped for the WQL string
        /// literal, and First() throws when no account matches, which would make the singleton
        /// fail to construct.
        /// </summary>
        public static string Users => _Users ?? (_Users = (string)new ManagementObjectSearcher("select * from Win32_UserAccount where name = '" + Environment.UserName.Replace("\\", "\\\\").Replace("'", "\\'") + "'").Get().Cast<ManagementObject>().First()["sid"]);

        /// <summary>
        /// Backing field for AccountId. An empty result is cached too, because only null triggers a
        /// new lookup, so a matching subkey created later in the process is not picked up.
        /// </summary>
        private static string _AccountId;
        public static string AccountId
        {
            get
            {
                // Picks the last cache subkey named like "$de$<id>$$..." and extracts the text
                // between "$de$" and the next "$". When the DefaultAccount key is missing or has
                // no such subkey, the result is empty.
                return _AccountId ?? (_AccountId = Regex.Match(Registry.CurrentUser.OpenSubKey(DefaultAccount)?.GetSubKeyNames()?.GroupBy(g => g).Where(g => g.Key.StartsWith("$de") && g.Key.Contains("$$")).LastOrDefault()?.Key ?? "", @"\$de\$(.*?)\$").Groups[1].Value);
            }
        }

        /// <summary>
        /// Instance paths. Their initializers run in textual order on every construction and read
        /// only constants and the cached statics.
        /// </summary>
        public string CP_Accessibility = $@"{ControlPanel}\Accessibility";
        public string Colors = $@"{ControlPanel}\Colors";
        public string Desktop = $@"{ControlPanel}\Desktop";
        public string International = $@"{ControlPanel}\International";
        public string DesktopSlideshow = $@"{ControlPanel}\Personalization\Desktop Slideshow";
        public string MyPath = $@"{Software}\Windows Tool";
        public string StartIsBack = $@"{Software}\StartIsBack";
        public string QTTabBar = $@"{Software}\Quizo\QTTabBar";
        public string TrayNotify = $@"{Software}\Classes\Local Settings\Software\Microsoft\Windows\CurrentVersion\TrayNotify";
        /// <summary>
        /// In an interpolated verbatim string, '{{' and '}}' give literal braces, so the path ends
        /// in the CLSID wrapped in single braces.
        /// </summary>
        public string PhotoOfWindowsCLSID = $@"{Software}\Classes\CLSID\{{2cc5ca98-6485-489a-920e-b3e88a6ccce3}}";
        public string TabletTip17 = $@"{TabletTip}\1.7";
        public string TabletTipUserCustomTheme = $@"{TabletTip}\1.7\UserCustomTheme";
        public string Touchpad = $@"{Software}\Microsoft\Touchpad";
        public string Lighting = $@"{Software}\Microsoft\Lighting";
        public string Narrator = $@"{Software}\Microsoft\Narrator";
        public string NTCV_Accessibility = $@"{WindowsNTCurrentVersion}\Accessibility";
        public string DWM = $@"{Windows}\DWM";
        public string BagsDesktop = $@"{Software}\Microsoft\Windows\Shell\Bags\1\Desktop";
        public string ContentDeliveryManager = $@"{CurrentVersion}\ContentDeliveryManager";
        public string Uninstall = $@"{CurrentVersion}\Uninstall";
        public string Themes = $@"{CurrentVersion}\Themes";
        public string CDP = $@"{CurrentVersion}\CDP";
        public string PenWorkspace = $@"{CurrentVersion}\PenWorkspace";
        public string Search = $@"{CurrentVersion}\Search";
        public string DSB = $@"{Feeds}\DSB";
        public string LockScreen = $@"{CurrentVersion}\Lock Screen";
        public string Personalize = $@"{CurrentVersion}\Themes\Personalize";
        /// <summary>
        /// Embeds the current user's SID; reading Users here is what makes construction run the WMI
        /// query.
        /// </summary>
        public string AnyoneRead = $@"{CurrentVersion}\SystemProtectedUserData\{Users}\AnyoneRead";
        public string AnyoneReadLockScreen = $@"{CurrentVersion}\SystemProtectedUserData\{Users}\AnyoneRead\LockScreen";
        public string DesktopSpotlightCreatives = $@"{CurrentVersion}\DesktopSpotlight\Creatives";
        public string DesktopSpotlightSettings = $@"{CurrentVersion}\DesktopSpotlight\Settings";
        public string Start = $@"{CurrentVersion}\Start";
        /// <summary>
        /// Embeds AccountId between "$de$" and "$". When no id was found, the segment becomes
        /// "$de$$start.tilegrid..." instead.
        /// </summary>
        public string StartTilegrid = $@"{DefaultAccount}\$de${AccountId}$start.tilegrid$windows.data.curatedtilecollection.tilecollection\Current";
        /// <summary>
        /// This name has "$$" directly after the id, the marker AccountId looks for when it picks a
        /// subkey.
        /// </summary>
        public string WindowsData = $@"{DefaultAccount}\$de${AccountId}$$windows.data.unifiedtile.startglobalproperties\Current";
        public string LockScreenPinnedTiles = $@"{DefaultAccount}\$de${AccountId}$lockscreenpinnedtiles$windows.data.curatedtilecollection.tilecollection\Current";
        public string CLSID = $@"{Explorer}\CLSID";
        public string NewStartPanel = $@"{Explorer}\HideDesktopIcons\NewStartPanel";
        public string StreamsDesktop = $@"{Explorer}\Streams\Desktop";
        public string StuckRects3 = $@"{Explorer}\StuckRects3";
        public string Taskband = $@"{Explorer}\Taskband";
        public string Accent = $@"{Explorer}\Accent";
        public string Wallpapers = $@"{Explorer}\Wallpapers";
        public string PhotoOfWindows = $@"{Explorer}\Desktop\NameSpace\{{2cc5ca98-6485-489a-920e-b3e88a6ccce3}}";
        public string StartPage2 = $@"{Explorer}\StartPage2";
        public string Sizer = $@"{Explorer}\Modules\GlobalSettings\Sizer";
        public string People = $@"{Advanced}\People";
        public string ShoulderTap = $@"{Advanced}\People\ShoulderTap";
        /// <summary>
        /// The current user's SID, as Users gives it.
        /// </summary>
        public string CurrentUser = Users;
    }
}
