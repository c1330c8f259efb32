/*
 * Converts registry values to and from a text form close to a .reg file, and moves that text
 * between the registry and disk. Each value kind has an export helper that writes a line such as
 * "dword:1f" or "hex:01,ab". A matching import helper turns the text after the type prefix back
 * into a registry object. GetKeyValues writes only the listed values that differ from their
 * defaults, ExportAll dumps a whole subtree, WriteFile saves the text, and ReadFile applies one
 * named section back, lifting and restoring protection around keys marked "s".
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Windows_Tool
{
    class RegEdit
    {
        private static object SyncObject = new object();
        private static volatile RegEdit Class;
        public static RegEdit GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null) Class = new RegEdit();
                    }
                }

                return Class;
            }
        }
        public (string line, bool write) DwordExport(object obj, object defaultObj = null)
        {
            bool write = false;
            // Lowercase hex; a negative DWORD prints as its 32-bit two's complement, so -1 gives
            // "dword:ffffffff". That value is then swapped for the unsigned number, 4294967295 as
            // a long, before it is compared with defaultObj. write stays false when no default is
            // given.
            string value = string.Format("{0:x}", obj);
            if (obj.ToString().Contains("-"))
            {
                obj = Convert.ToInt64($"{value}", 16);
            }

            if (defaultObj != null)
            {
                write = !Equals(obj, defaultObj);
            }

            return ("dword:" + $"{value}", write);
        }
        int DwordImport(object obj)
        {
            // Parses hex as a 32-bit integer, so "ffffffff" comes back as -1, undoing the
            // DwordExport form.
            return Convert.ToInt32(Convert.ToString(obj), 16);
        }

        string StringExport(object line)
        {
            // Doubles each backslash and escapes CR and LF, then wraps the text in quotes: C:\a
            // becomes "C:\\a".
            return "\"" + new Regex("\\\\").Replace(line.ToString(), "\\\\").Replace("\r", "\\r").Replace("\n", "\\n") + "\"";
        }
        string StringImport(object line)
        {
            // Takes everything between the outer quotes and unescapes it, so "C:\\a" returns C:\a;
            // text not wrapped in quotes yields an empty string.
            return Regex.Unescape(Regex.Match(line.ToString(), "^\"(.*?)\"$").Groups[1].Value);
        }
        public (string line, bool write) BinaryExport(object obj, object defaultObj = null)
        {
            string Get(object name)
            {
                // BitConverter gives "01-AB", and swapping the dashes gives "01,AB"; an empty
                // array gives an empty string, hence a bare "hex:".
                return BitConverter.ToString((byte[])name).Replace("-", ",");
            }
            bool write = false;
            obj = Get(obj);
            if (defaultObj != null)
            {
                defaultObj = Get(defaultObj);
                write = !obj.Equals(defaultObj);
            }

            return ("hex:" + obj.ToString(), write);
        }
        byte[] BinaryImport(object obj)
        {
            try
            {
                // An empty list means a zero-length value; splitting it would give one empty piece
                // that lands in the catch below.
                if ((string)obj == "")
                {
                    return new byte[0];
                }
                string[] pairs = obj.ToString().Split(',');
                byte[] bytes = new byte[pairs.Length];
                for (int i = 0; i < bytes.Length; i++)
                {
                    // Each comma-separated piece is one hex byte, so "01,ab" gives {1, 171}.
                    bytes[i] = Convert.ToByte(pairs[i], 16);
                }
                return bytes;
            }
            catch
            {
                // Any piece that is not a hex byte shows the whole text in a message box and
                // returns an empty array instead of throwing.
                MessageBox.Show(obj.ToString());
                return new byte[0];
            }
        }

        string ExpandExport(object obj)
        {
            return "expand:" + StringExport(obj);
        }

        string QwordExport(object obj)
        {
            // Uppercase hex of the 64-bit value; zero is the only case written out as a full eight
            // bytes.
            string str = String.Format("{0:X}", obj);
            if (str == "0")
            {
                return "hex(b):00,00,00,00,00,00,00,00";
            }
            if (str.Length % 2 != 0)
            {
                // A leading zero keeps every pair a whole byte: 0x100 prints as "100" and becomes
                // "0100".
                str = "0" + str;
            }
            List<string> pairs = new List<string>();
            for (int i = 0; i < str.Length; i += 2)
            {
                if (i + 2 <= str.Length)
                {
                    pairs.Add(str.Substring(i, 2));
                }
            }
            // Reversed into little-endian order, so 0x1234 exports as "hex(b):34,12"; non-zero
            // values carry only as many bytes as they need.
            pairs.Reverse();
            return "hex(b):" + string.Join(",", pairs);
        }
        long QwordImport(object obj)
        {
            string value = obj.ToString();
            if (value == "00,00,00,00,00,00,00,00")
            {
                return 0;
            }
            // Reversing the pairs restores big-endian hex: "34,12" joins to "1234", which parses
            // as 4660.
            string[] arr = value.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Reverse().ToArray();
            string str = "";
            for (int i = 0; i < arr.Length; i++)
            {
                str += arr[i];
            }
            return Convert.ToInt64(Convert.ToString(str), 16);
        }

        /// <summary>
        /// The strings as UTF-16 bytes, each ended by a null and the list by one more, as
        /// "hex(7):61,00,00,00,00,00" for {"a"}.
        /// </summary>
        string MultiExport(object obj)
        {
            return BinaryExport(System.Text.Encoding.Unicode.GetBytes(string.Concat(((string[])obj).Select(x => x + "\0")) + "\0")).line.Replace("hex:", "hex(7):");
        }
        string[] MultiImport(object obj)
        {
            // Decodes the bytes as UTF-16 and splits on nulls, dropping empty pieces, so the
            // terminators vanish and so would any empty string in the list.
            return System.Text.Encoding.Unicode.GetString(BinaryImport(obj)).Split(new[] { '\0' }, StringSplitOptions.RemoveEmptyEntries);
        }

        public RegistryKey GetRegistryKey(string key)
        {
            // Compares against the full hive name as RegistryKey reports it, such as
            // "HKEY_CURRENT_USER", case-sensitively; only these four hives are recognised, and
            // anything else gives null.
            if (Registry.CurrentUser.Name.Equals(key)) return Registry.CurrentUser;

            if (Registry.LocalMachine.Name.Equals(key)) return Registry.LocalMachine;

            if (Registry.Users.Name.Equals(key)) return Registry.Users;

            if (Registry.ClassesRoot.Name.Equals(key)) return Registry.ClassesRoot;

            return null;
        }

        public void SetValue(string path, string nameValue, object value)
        {
            // Works only under HKEY_CURRENT_USER, opening the key writable; a missing key is not
            // created, and the call then does nothing.
            using (RegistryKey rKey = Registry.CurrentUser.OpenSubKey(path, true))
            {
                if (rKey == null) return;

                rKey.SetValue(nameValue, value);
            }
        }
        /// <summary>
        /// Appends one block for the key at path under key: an "s" prefix when system is set, the
        /// bracketed full key name, then one "name"=value line per changed entry. A missing key, or
        /// one with no changed entries, leaves line untouched.
        /// </summary>
        public void GetKeyValues(RegistryKey key, string path, RegValues.Data[] data, ref string line, bool system = false)
        {
            try
            {
                string values = "";
                using (RegistryKey regKey = key.OpenSubKey(path))
                {
                    if (regKey == null) return;

                    data.ToList().ForEach(item =>
                    {
                        // Passing the default means an absent value reads as the default and is
                        // not written; with no default, an absent value is null and is skipped.
                        // Environment variable text stays unexpanded.
                        object obj = regKey.GetValue(item.Name, item.DefaultValue, RegistryValueOptions.DoNotExpandEnvironmentNames);

                        if (obj != null)
                        {
                            // Starting rule: write every value that has no default, and otherwise
                            // only a raw object that differs. The branches below replace this rule
                            // for their kind when a default is set.
                            var write = item.DefaultValue == null || !obj.Equals(item.DefaultValue);

                            if (item.Type == RegistryValueKind.DWord)
                            {
                                var result = DwordExport(obj, defaultObj: item.DefaultValue);
                                obj = result.line;
                                if (item.DefaultValue != null)
                                {
                                    write = result.write;
                                }
                            }
                            else if (item.Type == RegistryValueKind.String)
                            {
                                obj = StringExport(obj);
                                if (item.DefaultValue != null)
                                {
                                    string str = item.DefaultValue.ToString();
                                    if (str != "")
                                    {
                                        // Strings count as unchanged when the quoted export
                                        // equals the default's; an empty default leaves the
                                        // earlier Equals result in place.
                                        write = obj.ToString() != StringExport(str);
                                    }
                                }
                            }
                            else if (item.Type == RegistryValueKind.Binary)
                            {
                                var result = BinaryExport(obj, defaultObj: item.DefaultValue);
                                obj = result.line;
                                if (item.DefaultValue != null)
                                {
                                    write = result.write;
                                }
                            }
                            else if (item.Type == RegistryValueKind.ExpandString)
                            {
                                obj = ExpandExport(obj);
                                if (item.DefaultValue != null)
                                {
                                    write = obj.ToString() != ExpandExport(item.DefaultValue);
                                }
                            }
                            else if (item.Type == RegistryValueKind.QWord)
                            {
                                obj = QwordExport(obj);
                                if (item.DefaultValue != null)
                                {
                                    // The default is compared as text with the export, so a QWord
                                    // default must be given in its "hex(b):..." form to count as
                                    // unchanged.
                                    write = !((string)obj == item.DefaultValue.ToString());
                                }
                            }

                            if (write)
                            {
                                values += $"{Environment.NewLine}\"{item.Name}\"={obj}";
                            }
                        }
                    });

                    if (!string.IsNullOrEmpty(values))
                    {
                        // A RegistryKey's text is its full name, so the header reads like
                        // "[HKEY_CURRENT_USER\Software\X]", which ReadFile later passes to
                        // Registry.SetValue as a full path.
                        line += $"{(system ? "s" : "")}[{regKey}]{values}{Environment.NewLine}";
                    }
                }
            }
            catch (Exception err)
            {
                // A failure is shown in an error window rather than thrown, and the key's block is
                // not appended.
                ErrorWindow.Show(err.ToString());
            }
        }
        /// <summary>
        /// Returns the values of the key at path and of all its subkeys as text; a missing key
        /// gives an empty string.
        /// </summary>
        public string ExportAll(RegistryKey section, string path)
        {
            string line = "";

            line = Get(section, path);

            return line;

            // Recursive helper that appends to the shared line. regKey stays the starting key
            // while newPath grows by one subkey name per level, so each header reads
            // "[root\path\sub]".
            string Get(RegistryKey regKey, string newPath)
            {
                using (RegistryKey key = regKey.OpenSubKey(newPath))
                {
                    var subKeysNames = key?.GetSubKeyNames().ToList();
                    if (subKeysNames != null)
                    {
                        var valNames = key.GetValueNames().ToList();

                        // A key with no values gets no header, but its subkeys are still visited.
                        if (valNames.Count > 0)
                        {
                            line += $"[{regKey}\\{newPath}]";

                            valNames.ForEach(name =>
                            {
                                object value = key.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                                RegistryValueKind valueKind = key.GetValueKind(name);
                                // The name is written before the kind is checked, so a kind with
                                // no branch below leaves a bare "=".
                                line += $"{Environment.NewLine}\"{name}\"=";
                                if (valueKind == RegistryValueKind.DWord)
                                {
                                    line += DwordExport(value).line;
                                }
                                else if (valueKind == RegistryValueKind.String)
                                {
                                    line += StringExport(value);
                                }
                                else if (valueKind == RegistryValueKind.Binary)
                                {
                                    line += BinaryExport(value).line;
                                }
                                else if (valueKind == RegistryValueKind.ExpandString)
                                {
                                    line += ExpandExport(value);
                                }
                                else if (valueKind == RegistryValueKind.QWord)
                                {
                                    line += QwordExport(value);
                                }
                                else if (valueKind == RegistryValueKind.MultiString)
                                {
                                    line += MultiExport(value);
                                }
                            });
                            line += Environment.NewLine;
                        }

                        // Subkeys follow the key's own values, each reached through a longer path
                        // from the same root.
                        subKeysNames.ForEach(name => Get(regKey, newPath + "\\" + name));
                    }
                }

                return line;
            }
        }
        public async Task WriteFile(string path, string line)
        {
            // Empty text deletes any existing file instead of writing an empty one.
            if (string.IsNullOrEmpty(line))
            {
                if (File.Exists(path)) File.Delete(path);
                return;
            }

            // The directory is everything before the last backslash, so path must contain one;
            // without it Substring throws.
            string directory = path.Substring(0, path.LastIndexOf("\\"));
            if (!Directory.Exists(directory))
            {
                Directory.CreateDirectory(directory);
            }

            using (FileStream fileStream = File.Open(path, FileMode.Create))
            using (StreamWriter writer = new StreamWriter(fileStream))
            {
                await writer.WriteAsync(line);
            }
        }
        /// <summary>
        /// Applies the section headed by a line containing "= name =" and returns true only when at
        /// least one written value reads back. del replaces the braced part of each key path with
        /// RegPath.AccountId, and user replaces an S-1-5 SID with RegPath.Users.
        /// </summary>
        public bool ReadFile(string path, string name, bool del = false, bool user = false)
        {
            if (!File.Exists(path)) return false;

            int n = 0;

            using (StreamReader reader = new StreamReader(path))
            {
                string line;
                string Path = null;
                bool data = false;
                bool protection = false;

                while ((line = reader.ReadLine()) != null)
                {
                    if (line.Contains("= " + name + " ="))
                    {
                        data = true;
                        continue;
                    }

                    if (data)
                    {
                        if (line.StartsWith("[") || line.StartsWith("s["))
                        {
                            if (protection)
                            {
                                RegSecurity.GetInstance.ReturnProtection(Path);
                                protection = false;
                            }

                            // The key path is the text between the first brackets, so
                            // "s[HKEY_CURRENT_USER\Software\X]" yields
                            // HKEY_CURRENT_USER\Software\X.
                            Path = new Regex(@"\[(.*?)\]").Match(line).Groups[1].Value;
                            if (del)
                            {
                                // Greedy: the span from the first { to the last } is replaced.
                                Path = new Regex(@"\{.*\}").Replace(Path, RegPath.AccountId);
                            }

                            if (user)
                            {
                                Path = new Regex(@"S-1-5[0-9\-]+").Replace(Path, RegPath.Users);
                            }

                            if (line.StartsWith("s"))
                            {
                                // Protection stays lifted until the next header or the end of the
                                // section.
                                RegSecurity.GetInstance.RemoveProtection(Path);
                                protection = true;
                            }
                        }
                        else if (line.Contains("\""))
                        {
                            string LineName = new Regex(@"""(.*?)""=").Match(line).Groups[1].Value;
                            // The type is the run of lowercase letters, digits and parentheses
                            // after the first =, and a quoted string has none. For
                            // "Foo"=dword:0000001f this gives the name Foo, the type dword and the
                            // value 31.
                            string type = new Regex("=([a-z0-9\\(\\)]*)").Match(line).Groups[1].Value;
                            object value = new Regex(@"=([a-z0-9\(\)]+\:)?(.*)").Match(line).Groups[2].Value;
                            RegistryValueKind kind = RegistryValueKind.None;
                            if (type == "dword")
                            {
                                kind = RegistryValueKind.DWord;
                                value = DwordImport(value);
                            }
                            else if (type == "")
                            {
                                kind = RegistryValueKind.String;
                                value = StringImport(value);
                            }
                            else if (type == "hex")
                            {
                                kind = RegistryValueKind.Binary;
                                value = BinaryImport(value);
                            }
                            else if (type == "expand")
                            {
                                kind = RegistryValueKind.ExpandString;
                                value = StringImport(value);
                            }
                            else if (type == "hex(b)")
                            {
                                kind = RegistryValueKind.QWord;
                                value = QwordImport(value);
                            }
                            else if (type == "hex(7)")
                            {
                                kind = RegistryValueKind.MultiString;
                                value = MultiImport(value);
                            }

                            if (kind != RegistryValueKind.None)
                            {
                                // Registry.SetValue takes a path that begins with a hive name and
                                // creates the key when it is absent.
                                Registry.SetValue(Path, LineName, value, kind);

                                if (Registry.GetValue(Path, LineName, null) != null)
                                {
                                    n++;
                                }
                            }
                        }
                        else if (line.Contains("="))
                        {
                            // A line with = but no quote, such as the next "= other =" header,
                            // ends the section.
                            break;
                        }
                    }
                }
                if (protection) RegSecurity.GetInstance.ReturnProtection(Path);
            }

            return n > 0;
        }
    }
}
