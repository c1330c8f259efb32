/*
 * Draws a custom title bar on a form, lets the user drag the form by holding the left mouse
 * button, and closes it when a left click is released over a drawn close mark. Setting FormStyle
 * subscribes to the form's HandleCreated event. That handler wires up the paint and mouse handlers
 * and, for MaxForm, grows the form and shifts its controls down by HeaderHeight. Paint stores the
 * Close rectangle that MouseUp later hit-tests, so closing depends on an earlier paint.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Windows
{
    public class FormEffect : System.ComponentModel.Component
    {
        public int HeaderHeight { get; set; } = Global.Header;

        private FStyle formStyle;

        public Form Form { get; set; }
        public FStyle FormStyle
        {
            get
            {
                return formStyle;
            }
            set
            {
                formStyle = value;
                // Form must be assigned before FormStyle, otherwise no handlers are attached.
                if (Form == null) return;
                Form.HandleCreated += new EventHandler(Form_HandleCreated);
            }
        }

        private Point MouseHook;
        private Rectangle Close;
        private Rectangle Header;

        void Form_HandleCreated(object sender, EventArgs e)
        {
            AttachFormEvents();
            // Every style gets the handlers, but only MaxForm gets the extra height, the shifted
            // controls and a painted header.
            if (FormStyle != FStyle.MaxForm) return;
            Form.Height += HeaderHeight;
            foreach (Control c in Form.Controls)
            {
                c.Location = new Point(c.Location.X, c.Location.Y + HeaderHeight);
                c.Refresh();
            }

        }

        private void AttachFormEvents()
        {
            Form.Paint += new PaintEventHandler(Form_Paint);
            Form.MouseUp += new MouseEventHandler(Form_MouseUp);
            Form.MouseMove += new MouseEventHandler(Form_MouseMove);
            Form.MouseLeave += new EventHandler(Form_MouseLeave);
            Form.SizeChanged += new EventHandler(Form_SizeChanged);
            Form.Click += new EventHandler(Form_Click);
        }

        public enum FStyle
        {
            None = 0,
            MinForm = 1,
            MaxForm = 2
        }

        private void Form_Paint(object sender, PaintEventArgs e)
        {
            if (FormStyle != FStyle.MaxForm) return;
            Pen whitePen = new Pen(Global.ForeColor, 1.55f);
            Graphics g = e.Graphics;

            g.SmoothingMode = SmoothingMode.AntiAlias;

            Header = new Rectangle(0, 0, Form.Width - 1, HeaderHeight);
            g.FillRectangle(new SolidBrush(Global.HeaderColor), Header);
            g.DrawString(Form.Text, Global.FontForm, new SolidBrush(whitePen.Color), new Rectangle(10, 0, Form.Width - 1, HeaderHeight - 1), new StringFormat());
            // Close is a square with side HeaderHeight at the right end. For example, a form width
            // of 401 and a height of 30 give a Header.Width of 400 and a Close.X of 370.
            Close = new Rectangle(Header.Width - Header.Height, Header.Y, Header.Height, Header.Height);
            // These two lines form a 10-pixel X centred in Close. With Close.X at 370 and a side
            // of 30, it spans x 380 to 390 and y 10 to 20.
            g.DrawLine(whitePen, Close.X + Close.Width / 2 - 5, Close.Height / 2 - 5, Close.X + Close.Width / 2 - 5 + 10, Close.Height / 2 - 5 + 10);
            g.DrawLine(whitePen, Close.X + Close.Width / 2 - 5 + 10, Close.Height / 2 - 5, Close.X + Close.Width / 2 - 5, Close.Height / 2 - 5 + 10);
        }

        private void Form_SizeChanged(object sender, EventArgs e)
        {
            Form.Refresh();
        }

        private void Form_MouseLeave(object sender, EventArgs e)
        {
            Form.Invalidate();
        }

        private void Form_MouseMove(object sender, MouseEventArgs e)
        {
            // Without the left button, the hook equals the cursor, so the next line leaves
            // Location unchanged. With the left button held, the hook stays at the press point, so
            // the form follows the cursor's offset from it.
            if (e.Button != MouseButtons.Left) MouseHook = e.Location;
            Form.Location = (Point)((Size)Form.Location - (Size)MouseHook + (Size)e.Location);
        }

        private void Form_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left) return;
            // Close stays empty until a MaxForm paint runs, so this test cannot succeed before
            // then.
            if (Close.Contains(e.Location)) Form.Close();
        }

        private void Form_Click(object sender, EventArgs e)
        {
            Form.Focus();
        }
    }
}
