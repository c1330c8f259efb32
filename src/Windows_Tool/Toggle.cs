/*
 * A CheckBox drawn as a rounded switch track with a round knob. OnSizeChanged builds the track
 * rectangle and rounded path, then attaches the paint handler. OnCheckedChanged moves the knob by
 * changing AnimationProgress, which the paint handler turns into the knob's position. With
 * Manually set, AutoCheck is off, so clicks do not flip the state, and the knob jumps rather than
 * slides. Hovering fills the track with the enabled colour.
 */
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using System.Drawing;
using System.Threading.Tasks;
using System;

namespace Windows_Tool
{
    public class Toggle : CheckBox
    {
        public bool Manually { get; set; }
        private bool EnterMouse { get; set; }
        private bool Animating { get; set; }

        private Rectangle Rectangle { get; set; }
        private Rectangle RectangleToggle { get; set; }

        private int RoundSize { get; set; }
        private int AnimationProgress { get; set; }
        private GraphicsPath GraphPath { get; set; }

        private readonly Pen PenBlack = new Pen(Color.FromArgb(20, 0, 0, 0), 2F);
        private readonly SolidBrush SolidClear = new SolidBrush(Color.Transparent);
        private readonly SolidBrush SolidDefault = new SolidBrush(Color.FromArgb(190, 190, 190));
        private readonly SolidBrush SolidEllipse = new SolidBrush(Color.FromArgb(253, 253, 253));
        /// <summary>
        /// The enabled colour is read once when the toggle is created.
        /// </summary>
        private readonly SolidBrush SolidCheck = new SolidBrush(Colors.GetInstance.Enable);

        private void TogglePaint()
        {
            // The local function captures only this, so Paint -= OnPaint removes the earlier
            // delegate and repeated size changes keep a single handler attached.
            void OnPaint(object s, PaintEventArgs e)
            {
                Graphics g = e.Graphics;
                g.SmoothingMode = SmoothingMode.AntiAlias;
                g.FillRectangle(SolidClear, ClientRectangle);
                g.DrawPath(PenBlack, GraphPath);
                // While hovered, the knob is filled at its last position without its outline.
                if (EnterMouse == true)
                    g.FillPath(SolidCheck, GraphPath);
                else
                {
                    if (Checked == true)
                    {
                        // The knob is a circle as tall as the track; when checked it is offset
                        // from the track's left edge, when unchecked AnimationProgress is its
                        // absolute X.
                        RectangleToggle = new Rectangle(Rectangle.X + AnimationProgress, Rectangle.Y, Rectangle.Height, Rectangle.Height);
                        g.FillPath(SolidCheck, GraphPath);
                    }
                    else
                    {
                        RectangleToggle = new Rectangle(AnimationProgress, Rectangle.Y, Rectangle.Height, Rectangle.Height);
                        g.FillPath(SolidDefault, GraphPath);
                    }
                    g.DrawEllipse(PenBlack, RectangleToggle);
                }
                g.FillEllipse(SolidEllipse, RectangleToggle);
            }
            Paint -= OnPaint;
            Paint += OnPaint;
            Invalidate();
        }

        public void MouseEnterLeave(bool value)
        {
            // Hover changes that arrive while a slide is in progress are dropped.
            if (Animating == true)
                return;
            EnterMouse = value;
            Invalidate();
        }

        public void ClickMouse()
        {
            if (Enabled == false)
                return;
            // CheckBox.OnClick raises Click and, when AutoCheck is on, flips Checked, which starts
            // the slide.
            OnClick(null);
            EnterMouse = false;
        }

        public override Size MinimumSize
        {
            get
            {
                // Reads return the shared Variables ToggleSize whatever value was assigned.
                return Variables.GetInstance.ToggleSize;
            }
            set
            {
                base.MinimumSize = value;
            }
        }
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            Appearance = Appearance.Button;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.CheckedBackColor = Color.Transparent;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            FlatAppearance.MouseOverBackColor = Color.Transparent;
            DoubleBuffered = true;
            AutoSize = false;
            if (Manually == true)
                AutoCheck = false;
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // Example for 40x20: RoundSize = 20 - 5 = 15 and Rectangle = (1, 1, 36, 16), because
            // Width / 10 = 4 is taken off both sides.
            RoundSize = Height - Height / 4;
            Rectangle = new Rectangle(1, 1, Width - Width / 10, Height - Width / 10);
            // The old path is disposed before it is replaced, so resizing does not pile up GDI+
            // paths.
            GraphPath?.Dispose();
            GraphPath = new GraphicsPath();
            GraphPath.AddArc(Rectangle.X, Rectangle.Y, RoundSize, RoundSize, 180, 90);
            GraphPath.AddArc(Rectangle.X + Rectangle.Width - RoundSize, Rectangle.Y, RoundSize, RoundSize, 270, 90);
            GraphPath.AddArc(Rectangle.X + Rectangle.Width - RoundSize, Rectangle.Y + Rectangle.Height - RoundSize, RoundSize, RoundSize, 0, 90);
            GraphPath.AddArc(Rectangle.X, Rectangle.Y + Rectangle.Height - RoundSize, RoundSize, RoundSize, 90, 90);
            GraphPath.CloseFigure();
            TogglePaint();
        }
        protected override async void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            // Animating is only true across each await, so a change that lands during a delay step
            // returns here.
            if (Animating == true)
                return;
            if (Manually == true)
            {
                // Jumps straight to the end: for the 40x20 example, checked gives 36 - 16 = 20
                // (knob X 21) and unchecked gives 1.
                if (Checked == true)
                    AnimationProgress = Rectangle.Width - Rectangle.Height;
                else
                    AnimationProgress = Rectangle.X;
                Invalidate();
            }
            else
            {
                if (Checked == true)
                {
                    // RectangleToggle is only updated in the paint handler, so each step reads the
                    // knob's last painted X. The knob then accelerates right until it passes half
                    // the track width.
                    while (RectangleToggle.X < Rectangle.Width / 2)
                    {
                        Animating = true;
                        await Task.Delay(2);
                        AnimationProgress = RectangleToggle.X + (RectangleToggle.X + AnimationProgress) / 6;
                        Invalidate();
                        Animating = false;
                    }
                    // Snaps to Width - RoundSize - 1, which is 20 for 40x20, so the knob's right
                    // edge meets the track's.
                    AnimationProgress = Rectangle.Width - RoundSize - 1;
                    Invalidate();
                }
                else
                    while (RectangleToggle.X > Rectangle.X)
                    {
                        Animating = true;
                        await Task.Delay(5);
                        // Steps back by a quarter of X + progress; from knob X 21 and progress 20
                        // the X values run 11, 6, 3, 2, 1, ending at Rectangle.X.
                        AnimationProgress = RectangleToggle.X - (RectangleToggle.X + AnimationProgress) / 4;
                        Invalidate();
                        Animating = false;
                    }
            }
        }
    }
}
