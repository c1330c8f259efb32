using System.Drawing;
using System.Windows.Forms;

namespace Windows_Tool
{
    /// <summary>
    /// A small window that says what is running until Stop. It is not kept on top, so the
    /// questions asked while it shows come up over it.
    /// </summary>
    static class ProgressScreen
    {
        private static Form Screen;

        public static void Start(string text)
        {
            Stop();
            Screen = new Form() { FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false, Size = new Size(320, 90), BackColor = Colors.GetInstance.Back, ForeColor = Colors.GetInstance.Fore };
            Screen.Controls.Add(new Label() { Text = text, Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter, Font = new Font("Tahoma", 11f) });
            Screen.Show();
            Screen.Refresh();
        }

        public static void Stop()
        {
            Screen?.Close();
            Screen = null;
        }
    }
}
