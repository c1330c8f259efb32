/*
 * Holds appearance settings, screen measurements and shared mutable state that every notification
 * window reads and updates so successive toasts stack upward from the bottom right. The fields
 * have no locking, so they rely on being touched only from the UI thread.
 */
using System.Drawing;
using System.Windows.Forms;



namespace Windows
{
    public static class Global
    {
        public static Color HeaderColor { get; set; } = Color.FromArgb(0, 90, 130);
        public static Color FormColor { get; set; } = Color.FromArgb(20, 100, 150);
        public static Color ForeColor { get; set; } = Color.WhiteSmoke;

        /// <summary>
        /// The virtual screen width is divided evenly by the monitor count, e.g. 3840 / 2 = 1920,
        /// and notifications use this as their right edge.
        /// </summary>
        public static int Width = SystemInformation.VirtualScreen.Width / SystemInformation.MonitorCount;
        /// <summary>
        /// Notifications use this as a moving stacking cursor, lowering it for each stacked toast
        /// and resetting it to the full virtual height.
        /// </summary>
        public static int Height = SystemInformation.VirtualScreen.Height;

        /// <summary>
        /// Height of the most recently placed notification, used to offset the next one.
        /// </summary>
        public static int FormHeight = 0;

        public static byte System = 0;

        public static bool ComponentsFormOpen = false;

        public static Microsoft.Win32.RegistryKey BasicKey = null;

        public static string SystemLanguage = "";
        public static string Name = "Windows Tool";
        public static string SiteHistory = "https://lanvetix.example/Site/history";

        public static Font FontForm = new Font("Tahoma", 11);
        public static Font FontNotification = new Font("Tahoma", 11);
        public static Font FontComponentsForm = new Font("Tahoma", 14);
        public static Font FontButton = new Font("Tahoma", 10);
        public static Font FontButton2 = new Font("Tahoma", 10);

        public static int Header = 20;

        public static global::System.Drawing.Icon IconExe = Properties.Resources.icon;
    }
}
