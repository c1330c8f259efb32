/*
 * Shows a borderless, top-most error dialog that holds a message and offers OK and
 * copy-to-clipboard buttons. Static Show hands the work to the UI thread of the open form named
 * "Form1" through Invoke, so callers on other threads can use it. The constructor styles and
 * scales the controls, resizes the window to fit the message, places the buttons and then calls
 * Sugar.OpenForm. MyScale works out the display scale factor once that the constructor applies.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace Windows_Tool
{
    public class ErrorWindow : FormShadow
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelHead;
        private Button buttonClose;
        private Panel panelHead;
        private Panel panelBody;
        private TextBox textBoxMessage;
        private Button buttonOK;
        private Button buttonCopy;

        /// <summary>
        /// Looked up once, when the class is first used, so a form named "Form1" must already be
        /// open by then.
        /// </summary>
        private static readonly Form1 Form1 = (Form1)System.Windows.Forms.Application.OpenForms["Form1"];
        /// <summary>
        /// Invoke blocks the caller until the window has been built on Form1's thread.
        /// </summary>
        public static void Show(string line) =>
	        Form1.Invoke(
		        (MethodInvoker)(() =>
		        {
			        new ErrorWindow(line).Show();
		        }));

        public ErrorWindow(string line)
        {
	        InitializeComponent();
            if (MyScale.Activate)
	        {
		        Scale(MyScale.SizeGlobal);
	        }
            Icon = Form1.Icon;
            Text = Form1.Text;
            ForeColor = Colors.GetInstance.Fore;
            // Taken after scaling, so the window cannot shrink below its scaled design size.
            MinimumSize = Size;

            FormDown(new System.Collections.Generic.List<Control> { labelHead, panelHead });

            Sugar.FormPaint(this, 0.16f);

            labelHead.Text = Text;

            buttonClose.BackColor = Colors.GetInstance.Header;
            buttonClose.FlatAppearance.BorderColor = Colors.GetInstance.Header;
            buttonClose.FlatAppearance.MouseDownBackColor = Colors.GetInstance.Header;
            buttonClose.FlatAppearance.MouseOverBackColor = Colors.GetInstance.Header;
            buttonClose.BackgroundImage = Bitmaps.Close;
            buttonClose.Click += delegate
            {
                Sugar.CloseForm(this);
            };

            textBoxMessage.ForeColor = ForeColor;
            textBoxMessage.BackColor = Colors.GetInstance.Back;
            textBoxMessage.MaximumSize = Size;
            textBoxMessage.Multiline = true;
            textBoxMessage.Text = line;



            // Preferred height picks the layout: at most 21 keeps one centred line; 22 to 40
            // removes scroll bars and lifts the box 5 pixels; above 40 widens it and trims 23 from
            // the growth, so 60 grows by 37.
            var size = textBoxMessage.GetPreferredSize(ClientSize);
            if (size.Height > 21)
            {
                textBoxMessage.TextAlign = HorizontalAlignment.Left;

                if (size.Height > 40)
                {
                    textBoxMessage.Width = Width - 20;
                    size.Height -= 23;
                }
                else
                {
                    textBoxMessage.ScrollBars = ScrollBars.None;
                    textBoxMessage.Top -= 5;
                }

                // Text box, window and body panel grow by the same amount, so the buttons keep
                // their space below the text.
                textBoxMessage.Height += size.Height;
                Height += size.Height;
                panelBody.Height += size.Height;
            }
            else
            {
                textBoxMessage.Multiline = false;
            }

            buttonOK.Click += delegate
            {
                Sugar.CloseForm(this);
            };
            buttonCopy.Click += delegate
            {
                Clipboard.Clear();
                Clipboard.SetText(textBoxMessage.Text);
                Sugar.CloseForm(this);
            };

            buttonCopy.Text = Lang.GetInstance.Translate("CopyClipBoard");

            labelHead.Location = new Point(Width / 2 - labelHead.Width / 2, 8);
            buttonClose.Location = new Point(Width - buttonClose.Width, 0);

            // OK sits at 17% of the panel width and one and a half button heights above its
            // bottom: 375 wide and 85 high gives (64, 51).
            buttonOK.Location = new Point(Convert.ToInt32(panelBody.Width / 100.0 * 17), panelBody.Height - (buttonOK.Height + buttonOK.Height / 2));
            // Copy follows OK with a 30-pixel gap, at x 169 in that example.
            buttonCopy.Location = new Point(buttonOK.Location.X + buttonOK.Width + 30, panelBody.Height - (buttonCopy.Height + buttonCopy.Height / 2));

            //анімація відкриття

            Sugar.OpenForm(this);

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the unscaled design layout; the form starts fully transparent, borderless and
        /// centred on screen.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelHead = new Label();
            this.buttonClose = new Button();
            this.panelHead = new Panel();
            this.panelBody = new Panel();
            this.textBoxMessage = new TextBox();
            this.buttonOK = new Button();
            this.buttonCopy = new Button();
            this.panelHead.SuspendLayout();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.Anchor = AnchorStyles.Top;
            this.labelHead.AutoSize = true;
            this.labelHead.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.labelHead.Location = new Point(168, 8);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new Size(38, 14);
            this.labelHead.TabIndex = 0;
            this.labelHead.Text = "Назва";
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImageLayout = ImageLayout.Center;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatStyle = FlatStyle.Flat;
            this.buttonClose.Location = new Point(345, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new Size(30, 30);
            this.buttonClose.TabIndex = 2;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // panelHead
            // 
            this.panelHead.BackColor = Color.Transparent;
            this.panelHead.Controls.Add(this.buttonClose);
            this.panelHead.Controls.Add(this.labelHead);
            this.panelHead.Location = new Point(0, 0);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new Size(375, 30);
            this.panelHead.TabIndex = 5;
            // 
            // panelBody
            // 
            this.panelBody.BackColor = Color.Transparent;
            this.panelBody.Controls.Add(this.textBoxMessage);
            this.panelBody.Controls.Add(this.buttonOK);
            this.panelBody.Controls.Add(this.buttonCopy);
            this.panelBody.Location = new Point(0, 30);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new Size(375, 85);
            this.panelBody.TabIndex = 8;
            // 
            // textBoxMessage
            // 
            this.textBoxMessage.BorderStyle = BorderStyle.None;
            this.textBoxMessage.Cursor = Cursors.Default;
            this.textBoxMessage.ImeMode = ImeMode.Off;
            this.textBoxMessage.Location = new Point(12, 15);
            this.textBoxMessage.Name = "textBoxMessage";
            this.textBoxMessage.ReadOnly = true;
            this.textBoxMessage.ScrollBars = ScrollBars.Vertical;
            this.textBoxMessage.Size = new Size(340, 16);
            this.textBoxMessage.TabIndex = 0;
            this.textBoxMessage.TextAlign = HorizontalAlignment.Center;
            // 
            // buttonOK
            // 
            this.buttonOK.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonOK.BackColor = Color.Gainsboro;
            this.buttonOK.FlatAppearance.BorderSize = 0;
            this.buttonOK.FlatStyle = FlatStyle.Flat;
            this.buttonOK.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.buttonOK.ForeColor = Color.Black;
            this.buttonOK.Location = new Point(63, 50);
            this.buttonOK.Name = "buttonOK";
            this.buttonOK.Size = new Size(75, 23);
            this.buttonOK.TabIndex = 1;
            this.buttonOK.Text = "OK";
            this.buttonOK.UseVisualStyleBackColor = false;
            // 
            // buttonCopy
            // 
            this.buttonCopy.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.buttonCopy.BackColor = Color.Gainsboro;
            this.buttonCopy.FlatAppearance.BorderSize = 0;
            this.buttonCopy.FlatStyle = FlatStyle.Flat;
            this.buttonCopy.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.buttonCopy.ForeColor = Color.Black;
            this.buttonCopy.Location = new Point(186, 50);
            this.buttonCopy.Name = "buttonCopy";
            this.buttonCopy.Size = new Size(145, 23);
            this.buttonCopy.TabIndex = 2;
            this.buttonCopy.Text = "button2";
            this.buttonCopy.UseVisualStyleBackColor = false;
            // 
            // ErrorWindow
            // 
            this.BackColor = Color.Gray;
            this.ClientSize = new Size(375, 115);
            this.Controls.Add(this.panelHead);
            this.Controls.Add(this.panelBody);
            this.DoubleBuffered = true;
            this.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = Color.WhiteSmoke;
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ErrorWindow";
            this.Opacity = 0D;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.TopMost = true;
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Reads a device value for the screen and divides it by 96, so 144 gives 1.5; Activate is true
    /// only when the factor exceeds 1.
    /// </summary>
    public class MyScale
    {
	    [DllImport("gdi32.dll")]
        static extern int GetDeviceCaps(IntPtr hdc, int nIndex);
	    // https://stackoverflow.com/a/19498643
	    public static float Current = GetDeviceCaps(Graphics.FromHwnd(IntPtr.Zero).GetHdc(), 90) / 96f;
	    public static bool Activate = Current > 1;
        public static SizeF SizeGlobal = new SizeF(Current,Current), SizeHead = new SizeF(Current, Current+0.1f);
	}
}
