/*
 * Builds file and folder paths for downloaded installers from the download folder in
 * RegValue.GetInstance.PathDow, and holds fixed names, file extensions and two regular
 * expressions. Most getters only join strings and are recomputed on every read, so a change to
 * PathDow shows up at once. The SDIO, DDU and VCRedist getters instead search the disk on each
 * read. They return an empty string or null when the folder is not ready or nothing matches, so
 * callers must handle both.
 */
using System;
using System.Net.Http;
using System.IO;
using System.IO.Compression;
using System.Windows.Forms;
using System.Management;
using Microsoft.Win32;
using System.ServiceProcess;
using System.Runtime.InteropServices;
using System.Linq;
using Windows_Tool.Properties;
using System.Web.Script.Serialization;
using System.Net.Sockets;

namespace Windows_Tool
{
    class NameGet
    {
        static volatile NameGet Class;
        public static NameGet GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null) { Class = new NameGet(); }
                    }
                }
                return Class;
            }
        }
        public const string WT = "Windows Tool";
        /// <summary>
        /// With PathDow C:\Dl this gives C:\Dl\SDIO, and the zip path below appends .zip directly
        /// to it, giving C:\Dl\SDIO.zip.
        /// </summary>
        public string GetFolderSDIO { get { return $@"{RegValue.GetInstance.PathDow}\{SDIO}"; } }
        public string GetPathSDIOZip { get { return GetFolderSDIO + Zip; } }
        public string GetPathSDIO
        {
            get
            {
                if (!Directory.Exists(GetFolderSDIO)) return "";
                // Picks the first .exe whose full path contains an underscore in a 32-bit process,
                // or x64 in a 64-bit one, and gives null when none matches; a missing folder gives
                // an empty string instead.
                return Directory.GetFiles(GetFolderSDIO, "*" + Exe)
                    .Where(x => x.Contains(!Environment.Is64BitProcess ? "_" : "x64"))
                    .FirstOrDefault();
            }
        }
        public string GetPathNVCleanstall { get { return $@"{RegValue.GetInstance.PathDow}\{NVCleanstall}{Exe}"; } }
        public string GetPathFolderDDU
        {
            get
            {
                // When the download folder is not ready the search is skipped, and the result is
                // an empty string rather than null.
                if (!GlobalPaths.GetInstance.PathReady) return "";
                // The pattern "DDU v*.*" also matches folders ending in "old". The last match in
                // name order (NTFS lists by name; other file systems are sorted here) wins, so it
                // can be a retired copy.
                return Directory.GetDirectories(RegValue.GetInstance.PathDow, DDU + " v*.*")
                    .OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
                    .Reverse()
                    .FirstOrDefault();
            }
        }
        /// <summary>
        /// Returns the first folder matching the retired pattern, in whatever order the file system
        /// lists them, or null when there is none.
        /// </summary>
        public string GetPathFolderDDUold
        {
            get
            {
                return Directory.GetDirectories(RegValue.GetInstance.PathDow, DDU + " v*.*old")
                    .FirstOrDefault();
            }
        }
        public const string DDU = "DDU";
        public const string nameDDUexe = "Display Driver Uninstaller";
        public string GetPathDDUExe
        {
            get
            {
                // Each read of GetPathFolderDDU rescans the folder, so this getter scans up to
                // three times; a null result or a name ending in old yields an empty string.
                if (GetPathFolderDDU == null || GetPathFolderDDU.EndsWith("old")) return "";
                return GetPathFolderDDU + @"\" + nameDDUexe + Exe;
            }
        }
        public string GetPathDirectX { get { return $@"{RegValue.GetInstance.PathDow}\{DirectX}{Exe}"; } }
        public string GetPathVCRedistZip { get { return $@"{RegValue.GetInstance.PathDow}\{VCRedist}{Zip}"; } }
        public string FolderVCRedist
        {
            get
            {
                if (!GlobalPaths.GetInstance.PathReady) return "";
                // Names are compared ordinally ignoring case and the greatest one wins, so
                // VCRedist 2024.2 beats VCRedist 2023.1, and VCRedist 9 beats VCRedist 10 because
                // 9 sorts after 1.
                return Directory.GetDirectories(RegValue.GetInstance.PathDow, VCRedist + " *.*")
                    .OrderBy(x => x, StringComparer.OrdinalIgnoreCase)
                    .Reverse()
                    .FirstOrDefault();
            }
        }
        public string FolderVCRedistold
        {
            get
            {
                return Directory.GetDirectories(RegValue.GetInstance.PathDow, VCRedist + " *.*old")
                    .FirstOrDefault();
            }
        }
        public string GetPathVCRedist
        {
            get
            {
                // A folder name with an old suffix sorts after the same name without it, so
                // VCRedist 2024.2old wins the search above and this getter then returns an empty
                // string.
                if (FolderVCRedist == null || FolderVCRedist.EndsWith("old")) return "";
                return FolderVCRedist + @"\" + "install_all.bat";
            }
        }
        public string GetPath7Zip { get { return $@"{RegValue.GetInstance.PathDow}\{Zip7}{Exe}"; } }
        public string GetPathKLiteCodec { get { return $@"{RegValue.GetInstance.PathDow}\{KLiteCodec}{Exe}"; } }
        public string GetPathJava { get { return $@"{RegValue.GetInstance.PathDow}\{Java}{Exe}"; } }
        public string GetPathDirectXOffline { get { return $@"{RegValue.GetInstance.PathDow}\{DirectXOffline}{Exe}"; } }
        public string GetPathFolderDirectX { get { return $@"{RegValue.GetInstance.PathDow}\{DirectXOffline}"; } }
        /// <summary>
        /// Sits inside the DirectX Offline folder, giving C:\Dl\DirectX Offline\DXSETUP.exe when
        /// PathDow is C:\Dl.
        /// </summary>
        public string GetPathDXSETUP { get { return $@"{GetPathFolderDirectX}\DXSETUP{Exe}"; } }
        public const string ClassicShell = "ClassicShell";
        public string GetPathClassicShell { get { return $@"{RegValue.GetInstance.PathDow}\{ClassicShell}{Exe}"; } }

        public const string QTTabBar = "QTTabBar";
        public string GetPathQttabbar { get { return $@"{RegValue.GetInstance.PathDow}\{QTTabBar}{Msi}"; } }

        public const string FastPreview = "FastPreview";
        public string GetPathFastPreview { get { return $@"{RegValue.GetInstance.PathDow}\{FastPreview}{Exe}"; } }

        public const string ThemePatcher = "UXTheme";
        public string GetPathThemePatcher { get { return $@"{RegValue.GetInstance.PathDow}\{ThemePatcher}{Exe}"; } }
        public const string Steam = "Steаm";
        public string GetPathSteam { get { return $@"{RegValue.GetInstance.PathDow}\{Steam}{Exe}"; } }
        public const string Epic = "Epic";
        public string GetPathEpic { get { return $@"{RegValue.GetInstance.PathDow}\{Epic}{Msi}"; } }
        public const string Ubisoft = "Ubisoft";
        public string GetPathUbisoft { get { return $@"{RegValue.GetInstance.PathDow}\{Ubisoft}{Exe}"; } }
        public const string Discord = "Disсord";
        public string GetPathDiscord { get { return $@"{RegValue.GetInstance.PathDow}\{Discord}{Exe}"; } }
        public const string VirtualBox = "VirtualBox";
        public string GetPathVirtualBox { get { return $@"{RegValue.GetInstance.PathDow}\{VirtualBox}{Exe}"; } }
        public const string Sandboxie = "Sandboxie";
        public string GetPathSandboxie { get { return $@"{RegValue.GetInstance.PathDow}\{Sandboxie}{Exe}"; } }

        public const string Exe = ".exe";
        private const string Zip = ".zip";
        private const string Msi = ".msi";
        /// <summary>
        /// Captures, non-greedily, the href value of the element whose id is d_l, where that value
        /// is followed by an onmouseover attribute.
        /// </summary>
        public string patternUpload = @"id=""d_l"" href=""(.*?)"" onmouseover";
        /// <summary>
        /// Captures the run of digits and dots between the word version and a following space and
        /// vertical bar, so "version 1.2.3 |" yields 1.2.3.
        /// </summary>
        public string patternDDU = @"version ([\d\.]+) \|";
        public const string TagSystem = "System";
        public const string NameFont = "Tahoma";
        public string SoundPad = "SoundPad";
        public string NetLimiter = "NetLimiter";
        public string EpicGames = "Epic Games";
        public string EpicSettings = "Epic Settings";
        public string UbisoftGames = "Ubisoft Games";
        public string UbisoftSettings = "Ubisoft Settings";
        public string SteamSettings = "Steam Settings";
        public string BattleNetSettings = "Battle.net Settings";
        public string OriginGames = "Origin Games";

        public const string SDIO = "SDIO";
        public const string NVCleanstall = "NVCleanstall";
        public const string DirectX = "DirectX";
        public const string VCRedist = "VCRedist";
        public const string Zip7 = "7-Zip";
        public const string KLiteCodec = "K-Lite Codec";
        public const string Java = "Java";
        public const string DirectXOffline = "DirectX Offline";

        static object SyncObject = new object();
    }
}
