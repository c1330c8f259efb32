/*
 * Stores application settings as values under the key held in BasicKey, which must be set before
 * any setting property is used. SetValue stores a bool as the text "True" or "False", and the
 * boolean getters read it back by comparing with "True".
 */
using Microsoft.Win32;
using System.Globalization;

namespace Windows_Tool
{
    internal class RegValue
    {
        #region メンバ変数
        private static volatile RegValue Class;
        public RegistryKey BasicKey;
        private string _Language;

        private static object SyncObject = new object();
        #endregion

        #region プロパティ
        // RegValue取得。
        public static RegValue GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        // Second check under the lock, so racing threads create only one instance.
                        if (Class == null)
                        {
                            Class = new RegValue();
                        }
                    }
                }
                return Class;
            }
        }

        // ダウンロード先のディレクトリ参照先を取得・変更します。
        public string PathDow
        {
            // The cast gives null when the value is missing.
            get
            {
                // ダウンロードの場所。
                return (string)BasicKey.GetValue("PathDownload");
            }
            set { BasicKey.SetValue("PathDownload", value); }
        }

        // バックアップ先のディレクトリ参照を取得・変更します。
        public string PathBackup
        {
            get
            {
                return (string)BasicKey.GetValue("PathBackup");
            }
            set { BasicKey.SetValue("PathBackup", value); }
        }

        // 黒テーマを使用するかの値。
        public bool DarkTheme
        {
            get
            {
                string Key = BasicKey.GetValue("DarkTheme") as string;
                // A missing value, or any text other than exactly "True" (for example "true"),
                // reads as false.
                return Key != null && Key == "True";
            }
            set { BasicKey.SetValue("DarkTheme", value); }
        }

        // アップデートの確認をするか。
        public bool CheckUpdate
        {
            get
            {
                string Key = BasicKey.GetValue("CheckUpdate") as string;
                return Key != null && Key == "True";
            }
            set { BasicKey.SetValue("CheckUpdate", value); }
        }

        // 言語を取得・変更する。
        public string Language
        {
            get
            {
                // Read once and then cached in _Language; if the registry has no value, the
                // current culture name, for example "ja-JP", is cached but not written back.
                return _Language ?? (_Language = (string)BasicKey.GetValue("Language") ?? CultureInfo.CurrentCulture.Name);
            }
            set
            {
                BasicKey.SetValue("Language", value);
                // Updating the cache keeps later reads from returning the previous language.
                _Language = value;
            }
        }

        // 起動時に実行するか。
        public bool AutoStart
        {
            get
            {
                string Key = BasicKey.GetValue("AutoStart") as string;
                return Key != null && Key == "True";
            }
            set { BasicKey.SetValue("AutoStart", value); }
        }

        // 複数ディスプレイで動画を再生できるか。
        public bool NotOneMonitor
        {
            get
            {
                // True only while the value is absent; any stored value makes it false, and there
                // is no setter.
                return BasicKey.GetValue("NotOneMonitor") == null;
            }
        }
        #endregion

        #region メソッド
        // 指定したキーが存在すればtrue、存在しなければfalseを返す。
        public bool KeyCheckNull(string path)
        {
            // OpenSubKey gives null for a missing key, so only existence is reported; the key is
            // closed when the block ends.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(path))
            {
                return key != null;
            }
        }
        #endregion
    }
}
