/*
 * Shows themed hover text for controls of the main window, placed inside its client area below or
 * above the target. Initialize must run first, because Show and Hide use the stored window as the
 * tooltip's owner.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Windows_Tool
{
    /// <summary>
    /// The hover text of the main window, shown next to the control the pointer is on. A program's
    /// downloaded and latest version are added when known.
    /// </summary>
    class Description
    {
        private static volatile Description Class;
        private static readonly object SyncObject = new object();
        public static Description GetInstance
        {
            get
            {
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Description();
                return Class;
            }
        }

        private const int Indent = 4;
        private Form1 Form;
        private readonly ToolTip ToolTip = new ToolTip();

        public void Initialize(Form1 form)
        {
            Form = form;
            // Owner drawing lets the Draw handler clear to the theme background and centre the
            // text. Colors is read on every draw, so a theme switch applies to the next tooltip
            // shown.
            ToolTip.OwnerDraw = true;
            ToolTip.Draw += (s, e) =>
            {
                e.Graphics.Clear(Colors.GetInstance.Back);
                e.DrawBorder();
                TextRenderer.DrawText(e.Graphics, e.ToolTipText, e.Font, e.Bounds, Colors.GetInstance.Fore, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            };
        }

        public void Show(Control target, string text, string version, string newVersion)
        {
            if (!string.IsNullOrEmpty(version)) text += Environment.NewLine + Environment.NewLine + Lang.GetInstance.Translate("DownloadVersion") + ": " + version;
            if (!string.IsNullOrEmpty(newVersion)) text += Environment.NewLine + Lang.GetInstance.Translate("LatestVersion") + ": " + newVersion + Environment.NewLine + Environment.NewLine + Lang.GetInstance.Translate("RightUpdate");
            // The target's location is turned into screen coordinates through its parent, then
            // back into the window's client coordinates, so controls nested inside panels are
            // placed correctly.
            ToolTip.Show(text, Form, Place(Form.ClientSize, TextRenderer.MeasureText(text, Form.Font), Form.PointToClient(target.Parent.PointToScreen(target.Location)), target.Size));
        }

        public void Hide() => ToolTip.Hide(Form);

        /// <summary>
        /// Below the target, or above it when the window ends first; never past the window's sides.
        /// </summary>
        internal static Point Place(Size area, Size size, Point target, Size targetSize)
        {
            // Example: area 700×300, tip 200×50, target at (600, 260) sized 40×30. Below gives y =
            // 294, ending at 344, so y becomes 206; x = min(600, 500) = 500.
            int y = target.Y + targetSize.Height + Indent;
            if (y + size.Height > area.Height) y = Math.Max(0, target.Y - size.Height - Indent);
            return new Point(Math.Max(0, Math.Min(target.X, area.Width - size.Width)), y);
        }
    }
}
