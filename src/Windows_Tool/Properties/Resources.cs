/*
 * Loads the program's pictures from resources embedded in the assembly, building each resource
 * name from a short key; every property read builds a new Bitmap or Icon from its stream.
 */
using System.Drawing;

namespace Windows_Tool.Properties
{
    /// <summary>
    /// The program's images, embedded from Resources/. The art is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The resource name is the key between a fixed prefix and ".png", e.g. "Close" becomes
        /// "Windows_Tool.Resources.Close.png".
        /// </summary>
        private static Bitmap Image(string name) => new Bitmap(typeof(Resources).Assembly.GetManifestResourceStream("Windows_Tool.Resources." + name + ".png"));

        /// <summary>
        /// The icon is read as an .ico stream, so it does not go through Image.
        /// </summary>
        internal static Icon icon => new Icon(typeof(Resources).Assembly.GetManifestResourceStream("Windows_Tool.Resources.icon.ico"));
        /// <summary>
        /// Each getter makes a new instance on every read.
        /// </summary>
        internal static Bitmap About => Image("About");
        internal static Bitmap Close => Image("Close");
        internal static Bitmap Delete => Image("Delete");
        internal static Bitmap DeleteSave => Image("DeleteSave");
        internal static Bitmap Export => Image("Export");
        internal static Bitmap Import => Image("Import");
        internal static Bitmap Left => Image("Left");
        internal static Bitmap Min => Image("Min");
        internal static Bitmap Right => Image("Right");
        internal static Bitmap Setting => Image("Setting");
        internal static Bitmap Tray => Image("Tray");
        internal static Bitmap ru => Image("ru");
        internal static Bitmap ua => Image("ua");
        internal static Bitmap us => Image("us");
    }
}
