using System.Collections.Generic;
using Microsoft.Win32;

/*
 * Data model of the backup. Every section goes through JavaScriptSerializer (Saves.WriteFile /
 * ReadFile), so all types here are public, have a public parameterless constructor and expose
 * public get/set properties. The root type Save and the System section live in
 * Windows_Tool.Save.Saved (Saved.cs).
 */

namespace Windows_Tool.Save
{
    /// <summary>
    /// One registry value. Binary and StringNoQuotes are only filled for the QTTabBar groups
    /// (Saves.ExplorerExport).
    /// </summary>
    public class NameValueKind
    {
        public string Name { get; set; }
        public object Value { get; set; }
        public RegistryValueKind Kind { get; set; }
        public object Binary { get; set; }
        public string StringNoQuotes { get; set; }
    }

    /// <summary>
    /// A registry key (full path, hive included) with the values saved from it.
    /// </summary>
    public class Reg
    {
        public string Key { get; set; }
        public List<NameValueKind> Values { get; set; }
    }

    /// <summary>
    /// A key whose path holds the account id; RegEdit.Import replaces it with the current one.
    /// </summary>
    public class RegId
    {
        public string Key { get; set; }
        public List<NameValueKind> Values { get; set; }
    }

    /// <summary>
    /// A key whose path holds the user SID; RegEdit.Import replaces it with the current one.
    /// System marks a protected key whose protection is lifted while writing.
    /// </summary>
    public class RegUser
    {
        public string Key { get; set; }
        public List<NameValueKind> Values { get; set; }
        public bool System { get; set; }
    }

    /// <summary>
    /// Position of one desktop icon (Index is the item index in the desktop list view).
    /// </summary>
    public class IconLocation
    {
        public int Index { get; set; }
        public string Name { get; set; }
        public int X { get; set; }
        public int Y { get; set; }
    }

    public class Desktop
    {
        public bool HideIcon { get; set; }
        public bool Refresh { get; set; }
        public bool Hidden { get; set; }
        public bool SuperHidden { get; set; }
        public bool UserDesktop { get; set; }
        public bool PublicDesktop { get; set; }
        public bool AutoArrange { get; set; }
        public bool Grid { get; set; }
        public int BackType { get; set; }
        public int HideFileExt { get; set; }
        public int Size { get; set; }
        public BackgroundColor BackColor { get; set; }
        public string WallPaper { get; set; }
        public SortType SortType { get; set; }
        /// <summary>Null when icon positions were not saved.</summary>
        public List<MonitorSize> MonitorSizes { get; set; }
        public List<Symbolic> ListSymbolics { get; set; }
        public List<IconLocation> ListLocations { get; set; }
        public List<Reg> ListRegs { get; set; }
    }

    /// <summary>
    /// Desktop background colour; Null means no colour was saved.
    /// </summary>
    public class BackgroundColor
    {
        public bool Null { get; set; }
        public byte R { get; set; }
        public byte G { get; set; }
        public byte B { get; set; }
    }

    public class MonitorSize
    {
        public int W { get; set; }
        public int H { get; set; }
    }

    /// <summary>
    /// A symbolic link found on the desktop (SystemFile.GetAllFiles), re-created on import by
    /// SymbolicLink.Create.
    /// </summary>
    public class Symbolic
    {
        /// <summary>Full path of the link itself.</summary>
        public string Link { get; set; }
        /// <summary>Path the link points to.</summary>
        public string Target { get; set; }
        /// <summary>True for a directory link.</summary>
        public bool Directory { get; set; }
    }

    /// <summary>
    /// Desktop sort order; the "2" members are the descending variants.
    /// </summary>
    public enum SortType
    {
        None,
        Name,
        Name2,
        Size,
        Size2,
        Type,
        Type2,
        Data,
        Data2
    }

    public class TaskBar
    {
        public List<Reg> ListRegs { get; set; }
        public bool Explorer { get; set; }
        public bool Edge { get; set; }
        public bool QLEdge { get; set; }
        public bool QLDesktop { get; set; }
        public bool QLSwitcher { get; set; }
        public bool QuickLaunch { get; set; }
        public bool Links { get; set; }
        /// <summary>The TaskbarWinXP blob in BinaryExport text form.</summary>
        public string TaskbarWinXP { get; set; }
    }

    public class Personalization
    {
        public List<Reg> ListRegs { get; set; }
        public List<RegUser> ListRegUser { get; set; }
        public List<RegId> ListRegId { get; set; }
    }

    public class Start
    {
        public List<Reg> ListRegs { get; set; }
        public List<RegId> ListRegId { get; set; }
    }

    public class Steam
    {
        public List<Reg> ListRegs { get; set; }
    }

    // The program sections: the registry values saved beside their files (Saves.Programs.cs).

    public class SoundPad
    {
        public List<Reg> ListRegs { get; set; }
    }

    public class Sandboxie
    {
        public List<Reg> ListRegs { get; set; }
    }

    public class UbisoftGames
    {
        public List<Reg> ListRegs { get; set; }
    }

    public class BattleNet
    {
        public List<Reg> ListRegs { get; set; }
    }

    public class OriginGames
    {
        public List<Reg> ListRegs { get; set; }
    }
}
