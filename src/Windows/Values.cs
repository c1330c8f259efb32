/*
 * Formats registry values as text in the style of .reg file lines.
 */
namespace Windows
{
    using Microsoft.Win32;
    using System;

    internal class Values
    {
        #region конвертер byte[]
        public static object Binary(object obj)
        {
            string value = null;
            if (obj != null)
                value = BitConverter.ToString((byte[])obj).Replace("-", ",").ToLower();
            return value;
        }
        #endregion

        #region конвертер dword > string
        /// <summary>
        /// Hex with no padding: 255 gives "ff", and -1 gives "ffffffff".
        /// </summary>
        public static string Dword(object obj) => Convert.ToString(Convert.ToInt32(obj), 16);
        #endregion

        public static string DwordGet(RegistryKey key, string name, string value)
        {
            string line = "";
            // A value equal to the default, or a missing value that returns the default, gives an
            // empty string.
            if (key != null && key.GetValue(name, value).ToString() != value) 
                line = $"{Environment.NewLine}\"{name}\"=dword:{Dword(key.GetValue(name))}";

            return line;
        }

        public static string PatternPrograms(string line) => line + Environment.NewLine + Environment.NewLine + Lang.text21 + Environment.NewLine + Environment.NewLine + Lang.text36;
    }
}
