/*
 * Shows a borderless, topmost toast near the bottom right of the screen; it fades in after a short
 * delay, stays about four seconds, then closes itself. On load each instance sizes its labels,
 * then uses the shared Global.Height and Global.FormHeight to sit above the previous toast or
 * restart at the bottom. A cross drawn in the top-right corner closes it on a left click.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using System.Threading.Tasks;



namespace Windows
{
    public partial class Notification : Form
    {
        public Notification(string line, bool fixedSize)
        {
            InitializeComponent();

            // Shared by the Paint and MouseUp handlers; it stays empty until the first paint, so
            // earlier clicks close nothing.
            Rectangle closeArea = new Rectangle();

            Font = Global.FontNotification;
            BackColor = Global.FormColor;
            ForeColor = Global.ForeColor;

            Load += async (s, a) =>
            {
                labelHead.Text = Global.Name;

                labelText.AutoSize = true;
                labelText.Text = line;

                // A fixed toast keeps at most 265x75; otherwise the form grows with the wrapped
                // text up to 375x600.
                if (fixedSize == true)
                {
                    MaximumSize = new Size(265, 75);
                }
                else
                {
                    AutoSize = true;
                    MaximumSize = new Size(375, 600);

                    labelText.Padding = new Padding(8, 0, 8, 15);
                    labelText.MaximumSize = new Size(375, 600);
                }

                // Centering runs after sizing, e.g. a 265-wide form and 110-wide label give Left =
                // 77.
                labelHead.Left = Width / 2 - labelHead.Width / 2;
                labelText.Left = Width / 2 - labelText.Width / 2;

                // The && binds tighter than ||, so the open components form alone forces stacking.
                // For example, with Global.Height 1080 and FormHeight 75 the cursor drops by 85.
                if (Global.Height - Global.FormHeight > Height + 30 && Application.OpenForms.OfType<Notification>().Count() > 1 || Global.ComponentsFormOpen == true)
                {
                    Global.Height -= Global.FormHeight + 10;
                }
                else
                {
                    Global.Height = SystemInformation.VirtualScreen.Height;
                }

                Left = Global.Width - Width - 10;
                Top = Global.Height - Height - 50;

                // Recorded so the next toast knows how far to move up.
                Global.FormHeight = Height;


                await Task.Delay(1500);

                // Six steps of 0.165 raise opacity from 0 to 0.99.
                for (int i = 0; i < 6; i++)
                {
                    Opacity += 0.165;

                    await Task.Delay(15);
                }

                await Task.Delay(4000);

                Close();
            };
            FormClosed += async (s, a) =>
            {
                for (int i = 0; i < 6; i++)
                {
                    Opacity -= 0.166;

                    await Task.Delay(5);
                }
            };
            Paint += (s, a) =>
            {
                Graphics g = a.Graphics;

                Pen pen = new Pen(ForeColor, 2);

                // Recomputed on every paint so the hit area follows the current width and matches
                // the drawn cross.
                closeArea = new Rectangle(Width - 20, 0, 20, 20);

                g.DrawLine(pen, Width - 15, 5, Width - 5, 15);
                g.DrawLine(pen, Width - 5, 5, Width - 15, 15);
                pen.Dispose();
            };
            MouseUp += (s, a) =>
            {
                if (a.Button == MouseButtons.Left)
                {
                    if (closeArea.Contains(a.Location))
                    {
                        Close();
                    }
                }
            };
        }
    }
}
