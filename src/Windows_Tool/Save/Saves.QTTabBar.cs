using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Win32;

namespace Windows_Tool.Save
{
    public partial class Saves
    {
        private void ApplyFolderView(string path)
        {
            // NodeSlot is written under BagMRU before the bag's own values.
            using (var bagMRU = Registry.Users.CreateSubKey(path + "\\BagMRU"))
                bagMRU.SetValue("NodeSlot", Bags);
            using var bag = Registry.Users.CreateSubKey(path + "\\" + PathBags);
            bag.SetValue("Mode", Save.Explorer.Mode, RegistryValueKind.DWord);
            // Only mode 1 also sets icon size and layout; other modes leave any stored IconSize
            // and LogicalViewMode unchanged.
            if (Save.Explorer.Mode != 1)
                return;
            bag.SetValue("IconSize", 96);
            bag.SetValue("LogicalViewMode", 3);
        }

        private bool OldQTTabBar => KeyExists(UninstallOldQTTabBar);
        private bool InstalledQTTabBar => OldQTTabBar || KeyExists(UninstallNewQTTabBar);

        /// <summary>
        /// The add-on from version 1.5 on, which changed a few of its defaults.
        /// </summary>
        public static bool NewQTTabBar
        {
            get
            {
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(UninstallNewQTTabBar))
                    return Version.TryParse(key?.GetValue("DisplayVersion") as string, out Version version) && version >= new Version(1, 5);
            }
        }

        private static bool KeyExists(string path)
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
                return key != null;
        }

        /// <summary>
        /// The bag that BagMRU's NodeSlot points at, and its generic folder view under the Shell key.
        /// </summary>
        private const int Bags = 1;
        private string PathBags => $@"Bags\{Bags}\Shell\{{5C4F28B5-F869-4E84-8E60-F11DB97C5CC7}}";

        /// <summary>
        /// Asks every top-level window of the class to close (WM_CLOSE).
        /// </summary>
        private void WindowClose(string className)
        {
            IntPtr hWnd = IntPtr.Zero;
            while ((hWnd = FindWindowEx(IntPtr.Zero, hWnd, className, null)) != IntPtr.Zero)
                PostMessage(hWnd, 0x0010, IntPtr.Zero, IntPtr.Zero);
        }

        /// <summary>
        /// Reads one command bar: each entry subkey is matched by its valueName value (an entry
        /// without it is a separator, the "_"-suffixed keys tell apart commands by their Args) and
        /// what differs from the defaults goes to the setters; entries of no known command are
        /// saved whole into list. Returns the separators' subkey names in order.
        /// </summary>
        private List<string> GetCommand(RegistryKey key, string valueName, Dictionary<string, CommandDic> commands, ref List<Reg> list)
        {
            List<string> separators = new List<string>();
            foreach (string name in key.GetSubKeyNames())
            {
                using (RegistryKey entry = key.OpenSubKey(name))
                {
                    object value = entry.GetValue(valueName);
                    if (value == null)
                    {
                        separators.Add(name);
                        continue;
                    }
                    string id = value.ToString();
                    if (!commands.ContainsKey(id)) id += "_" + entry.GetValue("Args");
                    if (!commands.TryGetValue(id, out CommandDic command))
                    {
                        RegEdit.GetInstance.ExportKeyAll(key, name, ref list);
                        continue;
                    }
                    command.SetPath(name);
                    string text = entry.GetValue("DisplayText") as string;
                    if (text != null && text != command.DefaultText) command.SetText(text);
                    string icon = entry.GetValue("Icon") as string;
                    if (icon != null && icon != command.DefaultIcon) command.SetIcon(icon);
                    command.SetShow((int)entry.GetValue("Show", 1) == 1);
                    command.SetKeyboard((int)entry.GetValue("Keyboard", 0));
                    command.SetButton?.Invoke((CommandEnum)(int)entry.GetValue("ButtonStyle", (int)command.DefaultButton));
                }
            }
            return separators;
        }

        /// <summary>
        /// Writes the saved commands into the bar the add-on has just rebuilt with its defaults,
        /// matched by their default valueName value. A command that was not on the bar at export
        /// (Index 0) is removed; one saved at another place is renamed to a temporary
        /// "&lt;name&gt;old" key, and the returned pairs finish those renames.
        /// </summary>
        private List<OldNewName> SetCommand(RegistryKey key, string valueName, Dictionary<string, Command> commands)
        {
            List<OldNewName> list = new List<OldNewName>();
            foreach (string name in key.GetSubKeyNames())
            {
                Command command;
                using (RegistryKey entry = key.OpenSubKey(name, true))
                {
                    if (!commands.TryGetValue(entry.GetValue(valueName)?.ToString() ?? "", out command)) continue;
                    if (command.Index != 0)
                    {
                        if (command.Text != null) entry.SetValue("DisplayText", command.Text);
                        if (command.Icon != null) entry.SetValue("Icon", command.Icon);
                        entry.SetValue("Show", command.Show ? 1 : 0);
                        entry.SetValue("Keyboard", command.Keyboard);
                        if (entry.GetValue("ButtonStyle") != null) entry.SetValue("ButtonStyle", (int)command.Button);
                    }
                }
                if (command.Index == 0)
                    key.DeleteSubKeyTree(name);
                else if (command.Path != name)
                {
                    RegEdit.GetInstance.RenameKey(key, name, name + "old");
                    list.Add(new OldNewName { Old = name + "old", New = command.Path });
                }
            }
            return list;
        }

        private Command ActionCommand(string path, Command command, int index)
        {
            command.Path = path;
            command.Index = index;
            return command;
        }

        private Command ActionText(string text, Command command, bool textShow)
        {
            command.Text = text;
            command.TextShow = textShow;
            return command;
        }

        private Command ActionIcon(string icon, Command command)
        {
            command.Icon = icon;
            return command;
        }

        private Command ActionShow(bool show, Command command)
        {
            command.Show = show;
            return command;
        }

        private Command ActionKeyboard(int keyboard, Command command)
        {
            command.Keyboard = keyboard;
            return command;
        }

        private Command ActionButton(CommandEnum button, Command command)
        {
            command.Button = button;
            return command;
        }

        /// <summary>
        /// The values of one Groups subkey; a value holding one of the known paths reports its
        /// name (the index) through the matching setter. Null when the Groups key is missing.
        /// </summary>
        private List<NameValueKind> GetGroups(RegistryKey key, string subKey, Dictionary<string, Action<string>> indexSetters)
        {
            if (key == null) return null;
            using (RegistryKey group = key.OpenSubKey(subKey))
            {
                List<NameValueKind> list = new List<NameValueKind>();
                group?.GetValueNames().ToList().ForEach(name =>
                {
                    object value = group.GetValue(name);
                    if (indexSetters != null && value is string path && indexSetters.TryGetValue(path, out Action<string> setter)) setter(name);
                    list.Add(new NameValueKind { Name = name, Value = value, Kind = group.GetValueKind(name) });
                });
                return list;
            }
        }

        /// <summary>
        /// Puts this machine's path of each known folder at its saved index.
        /// </summary>
        private List<NameValueKind> SetGroups(List<NameValueKind> list, List<(string index, string path)> paths)
        {
            paths.Where(x => x.index != "").ToList().ForEach(x => list.Where(w => w.Name == x.index).ToList().ForEach(w => w.Value = x.path));
            return list;
        }

        /// <summary>
        /// A separator is an entry subkey without a command.
        /// </summary>
        private void CreateSeparator(RegistryKey key, string name) => key.CreateSubKey(name).Dispose();
    }
}
