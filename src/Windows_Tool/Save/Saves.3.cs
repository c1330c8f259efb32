using Microsoft.Win32;

namespace Windows_Tool.Save
{
    public partial class Saves
    {
        private void ApplyFolderView(string path)
        {
            // NodeSlot is written under BagMRU before the bag's own values.
            Registry.Users.CreateSubKey((string)(path + "\\BagMRU")).SetValue("NodeSlot", (object)Saves.Bags);
            using var rSubKey = Registry.Users.CreateSubKey(path + "\\" + this.PathBags);
            rSubKey.SetValue("Mode", (object)this.Save.Explorer.Mode, RegistryValueKind.DWord);
            // Only mode 1 also sets icon size and layout; other modes leave any stored IconSize
            // and LogicalViewMode unchanged.
            if (this.Save.Explorer.Mode != 1)
                return;
            rSubKey.SetValue("IconSize", (object)96);
            rSubKey.SetValue("LogicalViewMode", (object)3);
        }
    }
}
