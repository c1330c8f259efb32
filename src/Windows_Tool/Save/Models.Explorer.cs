using System;
using System.Collections.Generic;

/*
 * Data model of the Explorer (QTTabBar) section of the backup; see Models.cs for the rules all
 * saved types follow. CommandDic and OldNewName are working types only and are never saved.
 */

namespace Windows_Tool.Save
{
    public class Explorer
    {
        public bool ITBar7Layout { get; set; }
        public bool TabBar { get; set; }
        public bool TabBarBottom { get; set; }
        public bool CommandBar { get; set; }
        public bool CommandBar2 { get; set; }
        public bool CommandBarV { get; set; }
        public bool ShellAllFile { get; set; }
        public bool ShellBackground { get; set; }
        /// <summary>Folder view mode; 6 means "leave as is".</summary>
        public byte Mode { get; set; }
        // Raw bytes of the ShellBrowser ITBar7Layout value, by index.
        public byte Byte18 { get; set; }
        public byte Byte36 { get; set; }
        public byte Byte48 { get; set; }
        public byte Byte60 { get; set; }
        public byte Byte68 { get; set; }
        public Commands Commands { get; set; }
        public Groups Groups { get; set; }
        public List<Reg> ListRegs { get; set; }
    }

    /// <summary>
    /// QTTabBar command bars: Horizontal1st (no suffix), Horizontal2nd ("2") and Vertical ("V").
    /// Null is true when no bar was read; NullBar* per bar.
    /// </summary>
    public class Commands
    {
        public bool Null { get; set; }
        public bool NullBar { get; set; }
        public bool NullBar2 { get; set; }
        public bool NullBarV { get; set; }

        public Command Groups { get; set; }
        public Command Tabs { get; set; }
        public Command Files { get; set; }
        public Command Application { get; set; }
        public Command New { get; set; }
        public Command Duplicate { get; set; }
        public Command Tab { get; set; }
        public Command Window { get; set; }
        public Command Left { get; set; }
        public Command Right { get; set; }
        public Command Box { get; set; }
        public Command Copy { get; set; }
        public Command TopMost { get; set; }
        public Command GoUp { get; set; }
        public Command Options { get; set; }
        public Command Rename { get; set; }
        public Command ToggleBottom { get; set; }
        public Command ToggleLeft { get; set; }
        public List<string> Separators { get; set; }

        public Command Library2 { get; set; }
        public Command PC2 { get; set; }
        public Command Panel2 { get; set; }
        public Command Cmd2 { get; set; }
        public Command Drives2 { get; set; }
        public List<string> Separators2 { get; set; }

        public Command LibraryV { get; set; }
        public Command PCv { get; set; }
        public Command PanelV { get; set; }
        public Command CmdV { get; set; }
        public Command DrivesV { get; set; }
        public List<string> SeparatorsV { get; set; }
    }

    /// <summary>
    /// One button of a QTTabBar command bar. A struct: ExplorerExport starts each one as
    /// default(Command) and the Saves.Action* builders return an updated copy, one member each
    /// (ActionCommand sets Path and Index, ActionText Text and TextShow, ActionIcon Icon,
    /// ActionShow Show, ActionKeyboard Keyboard, ActionButton Button).
    /// </summary>
    public struct Command
    {
        /// <summary>Name of the button's subkey in the bar (CommandDic.DefaultPath, e.g. "0001").</summary>
        public string Path { get; set; }
        /// <summary>The int passed to ActionCommand (14, 95, 94 or 91 depending on the bar).</summary>
        public int Index { get; set; }
        public string Text { get; set; }
        /// <summary>The bool passed to ActionText.</summary>
        public bool TextShow { get; set; }
        public string Icon { get; set; }
        public bool Show { get; set; }
        public int Keyboard { get; set; }
        public CommandEnum Button { get; set; }
    }

    /// <summary>
    /// Button style of a command.
    /// </summary>
    public enum CommandEnum
    {
        Button,
        Split
    }

    /// <summary>
    /// Defaults of one command and the setters that record what differs from them (input of
    /// Saves.GetCommand while exporting).
    /// </summary>
    public class CommandDic
    {
        public string DefaultPath { get; set; }
        public string DefaultText { get; set; }
        public string DefaultIcon { get; set; }
        public CommandEnum DefaultButton { get; set; }
        public Action<string> SetPath { get; set; }
        public Action<string> SetText { get; set; }
        public Action<string> SetIcon { get; set; }
        public Action<bool> SetShow { get; set; }
        public Action<int> SetKeyboard { get; set; }
        public Action<CommandEnum> SetButton { get; set; }
    }

    /// <summary>
    /// QTTabBar groups (Groups key). The Index* members hold the index found for each known
    /// folder, "" when not found. Null is true when the groups were not read.
    /// </summary>
    public class Groups
    {
        public bool Null { get; set; }
        public string IndexPanel { get; set; }
        public string IndexTrash { get; set; }
        public string IndexLibrary { get; set; }
        public string IndexDocuments { get; set; }
        public string IndexPictures { get; set; }
        public string IndexMusic { get; set; }
        public string IndexVideos { get; set; }
        public string IndexDesktop { get; set; }
        public string IndexDownloads { get; set; }
        public List<NameValueKind> Group { get; set; }
        public List<NameValueKind> Drives { get; set; }
        public List<NameValueKind> SystemFolders { get; set; }
        public List<NameValueKind> UserFolders { get; set; }
        /// <summary>The other subkeys of Groups.</summary>
        public List<Reg> SubKey { get; set; }
    }

    /// <summary>
    /// A pending registry key rename.
    /// </summary>
    public class OldNewName
    {
        public string Old { get; set; }
        public string New { get; set; }
    }
}
