/*
 * Shared application settings held in one lazily created instance. It keeps base pixel sizes for
 * toggles, notifications, error windows, menus and buttons, plus a scale factor that starts at 1
 * in both directions. It also holds four collections of labels and buttons for the download and
 * utilities views. These start out null and are meant to be filled in elsewhere.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Windows_Tool
{
    public class Variables
    {
        /// <summary>
        /// Same double-checked lock pattern as the other singletons.
        /// </summary>
        static volatile Variables Class;
        static object SyncObject = new object();
        public static Variables GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject) { if (Class == null) { Class = new Variables(); } }
                return Class;
            }
        }

        // size
        public SizeF ScaleSizeF = new SizeF(1, 1);
        public Size ToggleSize = new Size(30, 15);
        public Size SizeDescription = new Size(250, 410);
        public Size Notification = new Size(395, 100);
        public Size ErrorWindow = new Size(375, 600);
        public Size SizeButtonUpdate = new Size(200, 25);
        public Size LanguageSize = new Size(22, 16);
        public Size SizeAboutText = new Size(280, 80);
        public Size ContextMenu = new Size(102, 24);
        public Size ToolStripMenu = new Size(101, 20);
        public Size ErrorWindowButton = new Size(60, 25);


        /// <summary>
        /// These stay null until assigned, so readers must handle null.
        /// </summary>
        public IEnumerable<Label> LabelsDownload = null;
        public IEnumerable<Button> ButtonsDownload = null;
        public IEnumerable<Label> LabelsUtilities2 = null;
        public IEnumerable<Button> ButtonsUtilities2 = null;
    }
}
