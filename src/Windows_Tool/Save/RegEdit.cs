/*
 * Reads selected registry values into NameValueKind lists grouped under key names (Reg, RegId and
 * RegUser entries) and writes such lists back. On export, ExportValue turns Binary values into
 * dash-separated hex and QWord values into little-endian hex pairs. Check then keeps only the
 * values that differ from a supplied default, so a saved list holds just the changed settings. On
 * import, SetValues reverses those text forms and writes each value with Registry.SetValue under
 * the full key name stored at export time. For RegUser and RegId entries, the SID or braced id in
 * the key is first rewritten to the current account's, and RegSecurity calls are made around or
 * after the write.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Principal;
using System.Text.RegularExpressions;

namespace Windows_Tool.Save
{
    public class RegEdit
    {
        /// <summary>
        /// Win32 RegRenameKey from advapi32 renames the subkey subName of the open key hKey to
        /// newSubName and returns a Win32 status code.
        /// </summary>
        [DllImport("advapi32", CharSet = CharSet.Unicode)]
        private static extern int RegRenameKey(IntPtr hKey, string subName, string newSubName);

        /// <summary>
        /// Lazily created shared instance. It is volatile so that a thread passing the unlocked
        /// null check in GetInstance sees a fully constructed object.
        /// </summary>
        private static volatile RegEdit Class;
        private static Object SyncObject = new object();

        public RegEdit()
        {
        }

        /// <summary>
        /// Double-checked locking: the outer check avoids taking the lock once the instance exists,
        /// and the inner one stops two threads that both saw null from creating two instances. The
        /// constructor is public, so separate instances can still be created directly.
        /// </summary>
        public static RegEdit GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null)
                        {
                            Class = new RegEdit();
                        }
                    }
                }

                return Class;
            }
        }

        /// <summary>
        /// Renames subkey keyName of key to newKeyName. If newKeyName already exists, the two
        /// subkeys swap names through a temporary subkey called "old": with A and B present,
        /// RenameKey(k, "A", "B") moves B to old, A to B, then old to A. Nothing happens when
        /// newKeyName is null or empty or when keyName does not exist.
        /// </summary>
        public void RenameKey(RegistryKey key, string keyName, string newKeyName)
        {
            if (string.IsNullOrEmpty(newKeyName) || key.OpenSubKey(keyName) == null)
            {
                return;
            }

            // The raw handle is taken from key, so key has to stay open for all three renames.
            var handle = key.Handle.DangerousGetHandle();
            var nameExists = key.OpenSubKey(newKeyName) != null;
            if (nameExists)
            {
                RegRenameKey(handle, newKeyName, "old");
            }

            RegRenameKey(handle, keyName, newKeyName);
            if (nameExists)
            {
                RegRenameKey(handle, "old", keyName);
            }
        }

        /// <summary>
        /// Formats a byte[] as upper-case hex pairs joined by dashes, so {0x0A, 0xFF} becomes
        /// "0A-FF"; BinaryImport parses that form back.
        /// </summary>
        public object BinaryExport(object obj)
        {
            return BitConverter.ToString((byte[])obj);
        }

        /// <summary>
        /// Accepts either raw bytes, returned unchanged, or the dash-separated text BinaryExport
        /// produces, so "0A-FF" gives {0x0A, 0xFF} and an empty string gives an empty array. Each
        /// pair is parsed in base 16, so any other text makes Convert.ToByte throw.
        /// </summary>
        public byte[] BinaryImport(object obj)
        {
            if (obj.GetType() == typeof(byte[]))
            {
                return (byte[])obj;
            }

            if (obj == null || obj.GetType() == typeof(string) && (string)obj == "")
            {
                return new byte[] { };
            }

            var pairs = obj.ToString().Split('-');
            var bytes = new byte[pairs.Length];
            for (var i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(pairs[i], 16);
            }

            return bytes;
        }

        /// <summary>
        /// Decides whether a read value is kept, with true meaning it differs from objDefault. Null
        /// or empty values are dropped, and when there is no default any non-empty value is kept.
        /// </summary>
        private bool Check(object obj, object objDefault, RegistryValueKind kind)
        {
            if (obj == null || obj.GetType() == typeof(string) && (string)obj == "")
            {
                return false;
            }

            if (objDefault == null || objDefault.GetType() == typeof(string) && (string)objDefault == "")
            {
                if (obj == null || obj.GetType() == typeof(string) && (string)obj == "")
                {
                    return false;
                }
                return true;
            }

            if (kind == RegistryValueKind.String || kind == RegistryValueKind.ExpandString)
            {
                var text = obj.ToString();
                // Strings holding %VAR% or a drive path such as C:\... are compared by
                // containment. For example, "%SystemRoot%\Web\a.jpg" against the default
                // "%SystemRoot%\Web" contains the default and is dropped. Other strings use
                // object.Equals.
                if (new Regex(@"%\w+%").IsMatch(text) || new Regex(@"[A-Za-z]+\:\\.*").IsMatch(text))
                {
                    return !text.Contains(objDefault.ToString());
                }
                else
                {
                    return !object.Equals(obj, objDefault);
                }
            }
            else if (kind == RegistryValueKind.MultiString)
            {
                // MultiString keeps any non-empty array, whatever the default is.
                return obj != null && ((string[])obj).Length != 0;
            }

            // Binary and QWord values arrive here already converted to strings by ExportValue, so
            // only a default in that same string form compares equal.
            return !object.Equals(obj, objDefault);
        }

        /// <summary>
        /// Converts Binary and QWord values in place to the text forms used in saved lists and
        /// leaves every other kind untouched. It returns true on every path.
        /// </summary>
        private bool ExportValue(RegistryValueKind kind, ref object obj)
        {
            if (kind == RegistryValueKind.Binary)
            {
                obj = BinaryExport(obj);
            }
            else if (kind == RegistryValueKind.QWord)
            {
                // QWord becomes its hex bytes in little-endian order, using only as many pairs as
                // needed. 0x1234 gives "1234", split into "12" and "34", reversed to "34-12";
                // 0x123 is padded to "0123" and gives "23-01". SetValues reverses this.
                var hex = String.Format("{0:X}", obj);

                // Zero is written as eight zero bytes, the exact string SetValues checks for on
                // import.
                if (hex == "0")
                {
                    obj = "00-00-00-00-00-00-00-00";

                    return true;
                }

                if (hex.Length % 2 != 0)
                {
                    hex = "0" + hex;
                }

                var pairs = new List<string>();
                for (var i = 0; i < hex.Length; i += 2)
                {
                    if (i + 2 <= hex.Length)
                    {
                        pairs.Add(hex.Substring(i, 2));
                    }
                }

                pairs.Reverse();
                obj = string.Join("-", pairs);
            }

            return true;
        }

        /// <summary>
        /// Appends to nameValues each entry of data whose value exists under key and passes Check,
        /// using the entry's Value as the default. item.Kind, not the stored kind, decides the
        /// conversion, and a null key yields nothing.
        /// </summary>
        public void GetValues(RegistryKey key, NameValueKind[] data, ref List<NameValueKind> nameValues)
        {
            var list = new List<NameValueKind>();
            data.ToList().ForEach(item =>
            {
                // DoNotExpandEnvironmentNames keeps %VAR% text as stored, which Check's pattern
                // test relies on.
                var value = key?.GetValue(item.Name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                if (value != null)
                {
                    ExportValue(item.Kind, ref value);

                    if (Check(value, item.Value, item.Kind))
                    {
                        list.Add(new NameValueKind() { Name = item.Name, Value = value, Kind = item.Kind });
                    }
                }
            });

            nameValues.AddRange(list);
        }

        /// <summary>
        /// Copies every value whose name contains the given substring, with the kind read from the
        /// registry. Values stay as GetValue returns them: there is no ExportValue conversion, and
        /// environment names are expanded.
        /// </summary>
        public void GetNameValues(RegistryKey key, string contains, ref List<NameValueKind> nameValueKind)
        {
            var list = new List<NameValueKind>();
            key.GetValueNames().Where<string>(name => name.Contains(contains)).ToList().ForEach(value =>
            {
                list.Add(new NameValueKind() { Name = value, Value = key.GetValue(value), Kind = key.GetValueKind(value) });
            });

            nameValueKind.AddRange(list);
        }

        /// <summary>
        /// Same filtering as the ref overload above, but returns a new list; the ExportKey
        /// overloads use this one.
        /// </summary>
        public List<NameValueKind> GetValues(RegistryKey key, NameValueKind[] data)
        {
            var list = new List<NameValueKind>();
            data.ToList().ForEach(item =>
            {
                var value = key?.GetValue(item.Name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                if (value != null)
                {
                    ExportValue(item.Kind, ref value);

                    if (Check(value, item.Value, item.Kind))
                    {
                        list.Add(new NameValueKind() { Name = item.Name, Value = value, Kind = item.Kind });
                    }
                }
            });

            return list;
        }

        /// <summary>
        /// Returns defaultValue when the value is missing; otherwise returns the converted value
        /// and appends it to list only when Check finds it differs from the default. Unlike
        /// GetValues, this read expands environment names.
        /// </summary>
        public object GetAddValuesCheck(RegistryKey key, string name, object defaultValue, RegistryValueKind kind, ref List<NameValueKind> list)
        {
            var value = key?.GetValue(name);
            if (value == null)
            {
                return defaultValue;
            }

            ExportValue(kind, ref value);
            if (Check(value, defaultValue, kind))
            {
                list.Add(new NameValueKind() { Name = name, Value = value, Kind = kind });
            }

            return value;
        }

        /// <summary>
        /// Opens path read-only under key and adds one Reg entry named by the full key name,
        /// including the hive, which is the form Registry.SetValue needs on import. The entry holds
        /// only the values that differ from their defaults, and nothing is added when the key is
        /// missing or no value differs. Exceptions are shown in ErrorWindow and not rethrown, so a
        /// caller exporting many keys carries on.
        /// </summary>
        public void ExportKey(RegistryKey key, string path, NameValueKind[] data, ref List<Reg> list)
        {
            try
            {
                using (var regKey = key.OpenSubKey(path))
                {
                    if (regKey == null)
                    {
                        return;
                    }
                    var listNameValue = GetValues(regKey, data);
                    if (listNameValue.Count() > 0)
                    {
                        list.Add(new Reg() { Key = regKey.Name, Values = listNameValue });
                    }
                }
            }
            catch (Exception e)
            {
                ErrorWindow.Show(e.ToString());
            }
        }

        /// <summary>
        /// Same as the Reg overload but produces RegId entries, whose key text
        /// Import(List&lt;RegId&gt;) later rewrites with the current account id.
        /// </summary>
        public void ExportKey(RegistryKey key, string path, NameValueKind[] data, ref List<RegId> list)
        {
            try
            {
                using (var regKey = key.OpenSubKey(path))
                {
                    if (regKey == null)
                    {
                        return;
                    }
                    var listNameValue = GetValues(regKey, data);
                    if (listNameValue.Count() > 0)
                    {
                        list.Add(new RegId() { Key = regKey.Name, Values = listNameValue });
                    }
                }
            }
            catch (Exception e)
            {
                ErrorWindow.Show(e.ToString());
            }
        }

        /// <summary>
        /// Produces RegUser entries with System set, so Import(List&lt;RegUser&gt;) removes and
        /// restores protection around writing them.
        /// </summary>
        public void ExportKey(RegistryKey key, string path, NameValueKind[] data, ref List<RegUser> list)
        {
            try
            {
                using (var regKey = key.OpenSubKey(path))
                {
                    if (regKey == null)
                    {
                        return;
                    }
                    var listNameValue = GetValues(regKey, data);
                    if (listNameValue.Count() > 0)
                    {
                        list.Add(new RegUser() { Key = regKey.Name, Values = listNameValue, System = true });
                    }
                }
            }
            catch (Exception e)
            {
                ErrorWindow.Show(e.ToString());
            }
        }

        /// <summary>
        /// Exports every value under path and, recursively, under all of its subkeys, with no
        /// default filtering. A key's own entry comes before its subkeys' entries, and keys without
        /// values are skipped while their subkeys are still visited. Unlike ExportKey, this method
        /// does not catch exceptions.
        /// </summary>
        public void ExportKeyAll(RegistryKey key, string path, ref List<Reg> list)
        {
            var listReg = new List<Reg>();
            var listNameValue = new List<NameValueKind>();
            using (var regKey = key.OpenSubKey(path))
            {
                if (regKey == null)
                {
                    return;
                }
                var subKeys = regKey.GetSubKeyNames().ToList();

                regKey.GetValueNames().ToList().ForEach(name =>
                {
                    var value = regKey.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames);
                    var kind = regKey.GetValueKind(name);

                    ExportValue(kind, ref value);

                    listNameValue.Add(new NameValueKind() { Name = name, Value = value, Kind = kind });
                });

                if (listNameValue.Count > 0)
                {
                    // The entry name is built from key's ToString, which for a RegistryKey is its
                    // full name such as HKEY_CURRENT_USER, followed by the relative path.
                    listReg.Add(new Reg() { Key = $"{key}\\{path}", Values = listNameValue });
                }

                var subListReg = new List<Reg>();
                // Each subkey is reopened from the same root key with the extended path, so the
                // recursion depth follows the depth of the key tree.
                subKeys.ForEach(name => ExportKeyAll(key, path + "\\" + name, ref subListReg));

                listReg = listReg.Concat(subListReg).ToList();
            }

            if (listReg.Count > 0)
            {
                list.AddRange(listReg);
            }
        }

        /// <summary>
        /// Appends the value with the caller's kind and no default check; a missing value or a null
        /// key adds nothing.
        /// </summary>
        public void AddValue(RegistryKey key, string name, RegistryValueKind kind, ref List<NameValueKind> list)
        {
            var value = key?.GetValue(name);
            if (value == null)
            {
                return;
            }

            ExportValue(kind, ref value);
            list.Add(new NameValueKind() { Name = name, Value = value, Kind = kind });
        }

        /// <summary>
        /// Adds the group only when it has values, so empty groups never reach a saved list.
        /// </summary>
        public void AddReg(string key, List<NameValueKind> nameValues, ref List<Reg> list)
        {
            if (nameValues.Count > 0)
            {
                list.Add(new Reg() { Key = key, Values = nameValues });
            }
        }

        /// <summary>
        /// RegUser variant that marks the entry System, so its import goes through RemoveProtection
        /// and ReturnProtection.
        /// </summary>
        public void AddReg(string key, List<NameValueKind> nameValues, ref List<RegUser> list)
        {
            if (nameValues.Count > 0)
            {
                list.Add(new RegUser() { Key = key, Values = nameValues, System = true });
            }
        }

        /// <summary>
        /// Adds a one-value entry named by the key's full name, using the kind stored in the
        /// registry rather than one supplied by the caller.
        /// </summary>
        public void AddOneReg(RegistryKey key, string nameValue, ref List<Reg> list)
        {
            var value = key?.GetValue(nameValue);
            if (value == null)
            {
                return;
            }

            var kind = key.GetValueKind(nameValue);
            ExportValue(kind, ref value);
            list.Add(new Reg() { Key = key.Name, Values = new List<NameValueKind>() { new NameValueKind() { Name = nameValue, Value = value, Kind = kind } } });
        }

        /// <summary>
        /// Writes one value under HKEY_CURRENT_USER\path, opened for writing. A missing key is
        /// skipped rather than created, and RegistryKey.SetValue picks the value kind from the
        /// object's type.
        /// </summary>
        public void SetValue(string path, string nameValue, Object value)
        {
            using (var regKey = Registry.CurrentUser.OpenSubKey(path, true))
            {
                if (regKey == null)
                {
                    return;
                }
                regKey.SetValue(nameValue, value);
            }
        }

        /// <summary>
        /// Turns the saved text forms back into registry data and writes each value with
        /// Registry.SetValue, whose path must start with a hive name and whose key is created when
        /// missing. item.Value is overwritten in place, so the caller's list holds the converted
        /// values afterwards.
        /// </summary>
        private void SetValues(string path, List<NameValueKind> nameValues)
        {
            nameValues.ForEach(item =>
            {
                switch (item.Kind)
                {
                    case RegistryValueKind.Binary:
                        item.Value = BinaryImport(item.Value);
                        break;
                    case RegistryValueKind.QWord:
                        var value = item.Value.ToString();
                        if (value == "00-00-00-00-00-00-00-00")
                        {
                            item.Value = 0;
                        }
                        else
                        {
                            // Reverses ExportValue's little-endian pairs: "34-12" becomes "12" and
                            // "34", joined to "1234" and parsed as 0x1234.
                            var pairs = value.Split(new[] { '-' }, StringSplitOptions.RemoveEmptyEntries).Reverse().ToArray();
                            var hex = "";
                            for (var i = 0; i < pairs.Length; i++)
                            {
                                hex += pairs[i];
                            }
                            item.Value = Convert.ToInt64(hex, 16);
                        }
                        break;
                    case RegistryValueKind.MultiString:
                        // Accepts any object array, including a string[] through array covariance,
                        // and OfType keeps only the string elements for the write.
                        item.Value = ((object[])item.Value).OfType<string>().ToArray();
                        break;
                }
                Registry.SetValue(path, item.Name, item.Value, item.Kind);
            });
        }

        /// <summary>
        /// Returns false only for a null or empty list, and true once every entry is written; a
        /// failed write surfaces as an exception rather than in the result.
        /// </summary>
        public bool Import(List<Reg> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }
            list.ForEach(reg => SetValues(reg.Key, reg.Values));

            return true;
        }
        public bool Import(List<RegUser> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }
            list.ForEach(reg =>
            {
                // Every SID-like run starting with S-1-5 in the stored key is replaced with the
                // current user's SID, so keys saved under another account's HKEY_USERS branch are
                // written to this user's.
                reg.Key = new Regex(@"S-1-5[0-9\-]+").Replace(reg.Key, RegPath.Users);
                // identifier is passed by ref to RemoveProtection and then handed to
                // ReturnProtection, so the two calls stay paired around the write.
                SecurityIdentifier identifier = null;
                if (reg.System)
                {
                    RegSecurity.GetInstance.RemoveProtection(reg.Key, ref identifier);
                }

                SetValues(reg.Key, reg.Values);

                if (reg.System)
                {
                    RegSecurity.GetInstance.ReturnProtection(reg.Key, identifier);
                }
            });

            return true;
        }

        public bool Import(List<RegId> list)
        {
            if (list == null || list.Count == 0)
            {
                return false;
            }
            list.ForEach(reg =>
            {
                // The greedy pattern replaces everything from the first '{' to the last '}' with
                // the current account id. For "A\{x}\B\{y}", the whole "{x}\B\{y}" is replaced.
                reg.Key = new Regex(@"\{.*\}").Replace(reg.Key, RegPath.AccountId);
                SetValues(reg.Key, reg.Values);
                // Protection is applied only after the values have been written.
                RegSecurity.GetInstance.Protection(reg.Key);
            });

            return true;
        }
    }
}
