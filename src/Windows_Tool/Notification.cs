/*
 * A toast window placed at the bottom-right of the working area of the screen that holds the main
 * form. Toasts stack upward in slots counted by the shared Numbers.CountNotification. Show
 * marshals construction onto the main form's thread, so callers on worker threads can use it. Each
 * toast closes itself after four seconds unless a click has closed it first.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Threading.Tasks;
using System.Linq;
using System;
using System.Collections.Generic;

namespace Windows_Tool
{
    public partial class Notification : Form
    {
        private static readonly Form1 Form1 = (Form1)Application.OpenForms["Form1"];

        /// <summary>
        /// BeginInvoke queues the work and returns at once; the toast is built and shown later on
        /// the UI thread.
        /// </summary>
        public static void Show(string line) => Form1.BeginInvoke(new MethodInvoker(() => new Notification(line).Show()));

        private const int indent = 10;

        public Notification(string line)
        {
            InitializeComponent();
            if (MyScale.Activate == true)
                this.Scale(MyScale.SizeGlobal);
            Screen screen = Screen.FromControl(Form1);
            Point point = screen.WorkingArea.Location;
            // point now holds the bottom-right corner of the working area.
            point.Offset(screen.WorkingArea.Width, screen.WorkingArea.Height);
            bool close = false;
            BackColor = Colors.GetInstance.Back;
            ForeColor = Colors.GetInstance.Fore;

            labelHead.Text = "Windows Tool";
            labelHead.Location = new Point(Width / 2 - labelHead.Width / 2, 8);

            labelText.Text = line;
            labelText.Location = new Point(Width / 2 - labelText.Width / 2, labelHead.Location.Y + labelHead.Height);

            buttonClose.FlatAppearance.BorderColor = BackColor;
            buttonClose.BackgroundImage = Bitmaps.Close;
            buttonClose.Location = new Point(Width - buttonClose.Width + 2, -2);

            // The slot count resets when no toast is open or the column is full. Example: bottom
            // at 1040 and height 75 allow 1040 / 85 - 1 = 11 slots.
            if (Application.OpenForms.OfType<Notification>().Count() == 0 || Numbers.CountNotification > point.Y / (Height + indent) - 1)
                Numbers.CountNotification = 1;
            else
                Numbers.CountNotification++;
            // Slot n sits Height*n + indent*n above the bottom, with indent to the right: slot 1
            // is 85 px up, slot 2 is 170 px up.
            point.Offset(-Width - indent, -Height - (Height * (Numbers.CountNotification - 1) + indent * Numbers.CountNotification));

            Load += async (s, e) =>
            {
                Location = point;
                Sugar.OpenForm(this);
                await Task.Delay(4000);
                // close stops the timer from clicking Close on a toast the user already dismissed.
                if (close == false)
                    buttonClose.PerformClick();
            };

            // A click anywhere on the toast, its labels or its button dismisses it.
            new List<Control> { labelHead, labelText, buttonClose, this }.ForEach(x =>
            x.Click += (s, e) =>
            {
                close = true;
                Sugar.CloseForm(this);
            });
        }
    }

    class Numbers
    {
        public static int CountNotification = 0;
    }
}
