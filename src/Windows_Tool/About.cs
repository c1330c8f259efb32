/*
 * Shows the About window, a borderless topmost form centred on its owner, with a header for the
 * title and close button and a body for the description, author, version and version-history link.
 * The constructor scales the form and panels by MyScale before wiring handlers, and Bitmaps scales
 * the close icon the same way. Texts, colours and label positions are set in Invalidated handlers,
 * so each repaint request reapplies the current language and colours.
 */
using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Windows_Tool.Properties;

namespace Windows_Tool
{
    public class Bitmaps
    {
        /// <summary>
        /// Returns the source unchanged when scaling is off; otherwise draws it into a new bitmap
        /// of the scaled size, and the int cast truncates, so a 30x30 image at factor 1.25 becomes
        /// 37x37.
        /// </summary>
        public static Bitmap Resize(Bitmap sourceBMP)
        {
            if (!MyScale.Activate) return sourceBMP;
            var bmp = new Bitmap((int)(sourceBMP.Width * MyScale.Current), (int)(sourceBMP.Height * MyScale.Current));
            using (Graphics g = Graphics.FromImage(bmp))
                g.DrawImage(sourceBMP, 0, 0, bmp.Width, bmp.Height);
            return bmp;
        }
        /// <summary>
        /// Built once, when Bitmaps is first used, so it keeps the scale in effect at that moment.
        /// </summary>
        public static Bitmap Close = Resize(Resources.Close);
    }

    public class About : FormShadow
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelAuthor;
        private Label labelText;
        private Panel panelHead;
        private Label labelHead;
        private Label labelVersion;
        private LinkLabel labelLink;
        private Panel panelBody;
        private Button buttonClose;

        public About(Form1 owner)
        {
            InitializeComponent();
            Sugar.DoubleBufferedPanels(this);
            Icon = owner.Icon;
            FormDown(new List<Control>() { labelHead, panelHead });
            Sugar.FormPaint(this, 0.186f);

            if (MyScale.Activate)
            {
                this.ScaleControl(MyScale.SizeGlobal, BoundsSpecified.Size);
                panelHead.Scale(MyScale.SizeHead);
                panelBody.Scale(MyScale.SizeGlobal);
                // The head and body are scaled by different factors, so the body is moved to start
                // at the head's new bottom edge.
                panelBody.Top = panelHead.Location.Y + panelHead.Height;
            }

            panelHead.Invalidated += (s, e) =>
            {
                labelHead.Text = Text;
                // Centres the title vertically with a left indent of half its height, so a
                // 16-pixel label in a 30-pixel head lands at (8, 7).
                labelHead.Location = new Point(labelHead.Height / 2, (panelHead.Height - labelHead.Height) / 2);
                buttonClose.FlatAppearance.BorderColor = Colors.GetInstance.Header;
                buttonClose.Location = new Point(panelHead.Width - buttonClose.Width, 0);
            };

            buttonClose.BackgroundImage = Bitmaps.Close;
            buttonClose.Click += (s, e) => { Sugar.CloseForm(this); };
            Load += (s, e) =>
            {
                // Uses integer halves, so an 800x600 owner at (100, 100) and a 245x160 form give
                // (378, 320).
                Location = new Point(
                    owner.Bounds.Location.X + owner.Width / 2 - Width / 2,
                    owner.Bounds.Location.Y + owner.Height / 2 - Height / 2);
                Sugar.OpenForm(this);
            };
            Invalidated += (s, e) =>
            {
                ForeColor = Colors.GetInstance.Fore;
                labelLink.ActiveLinkColor = ForeColor;
                labelLink.LinkColor = ForeColor;
                Text = Lang.GetInstance.Translate("About");

                labelText.Text =
                    "Windows Tool" + " - "
                    + Lang.GetInstance.Translate("DesAbout")
                    + " " + "Windows.";

                labelLink.Text = Lang.GetInstance.Translate("VersionHistory");
                labelAuthor.Text = Lang.GetInstance.Translate("Author") + ": " + "Lanvetix";
                labelVersion.Text = Lang.GetInstance.Translate("Version") + ": " + Application.ProductVersion;

                labelText.Location = new Point((Width - labelText.Width) / 2, panelHead.Height / 3);
                // Author and version share a baseline one and a half label heights above the
                // body's bottom: a 130-pixel body with 16-pixel labels gives y = 106, and the link
                // sits at 130 - (16 + 2*18) = 78.
                labelAuthor.Location = new Point(labelAuthor.Height / 2, panelBody.Height - labelAuthor.Height - labelAuthor.Height / 2);
                labelVersion.Location = new Point(Width - labelVersion.Width - labelVersion.Height / 2, labelAuthor.Location.Y);
                labelLink.Location = new Point(Width - labelLink.Width - labelLink.Height / 2, panelBody.Height - (labelVersion.Height + labelLink.Height * 2));
            };
            labelLink.Click += (s, e) =>
            {
                TopMost = false;
                Process.Start(Links.GetInstance.SiteHistory);
            };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            labelAuthor = new Label();
            labelText = new Label();
            panelHead = new Panel();
            buttonClose = new Button();
            labelHead = new Label();
            labelVersion = new Label();
            labelLink = new LinkLabel();
            panelBody = new Panel();
            panelHead.SuspendLayout();
            panelBody.SuspendLayout();
            SuspendLayout();
            // labelAuthor
            labelAuthor.AutoSize = true;
            labelAuthor.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelAuthor.Location = new Point(3, 106);
            labelAuthor.Name = "labelAuthor";
            labelAuthor.Size = new Size(73, 16);
            labelAuthor.TabIndex = 2;
            labelAuthor.Text = "labelAuthor";
            // labelText
            labelText.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelText.Location = new Point(11, 5);
            labelText.Margin = new Padding(2);
            labelText.Name = "labelText";
            labelText.Padding = new Padding(1);
            labelText.Size = new Size(223, 66);
            labelText.TabIndex = 4;
            labelText.Text = "label";
            // panelHead
            panelHead.BackColor = Color.Transparent;
            panelHead.Controls.Add(buttonClose);
            panelHead.Controls.Add(labelHead);
            panelHead.Location = new Point(0, 0);
            panelHead.Name = "panelHead";
            panelHead.Size = new Size(245, 30);
            panelHead.TabIndex = 5;
            // buttonClose
            buttonClose.BackgroundImageLayout = ImageLayout.Center;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatAppearance.MouseDownBackColor = Color.Transparent;
            buttonClose.FlatAppearance.MouseOverBackColor = Color.Transparent;
            buttonClose.FlatStyle = FlatStyle.Flat;
            buttonClose.Location = new Point(213, 0);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(30, 30);
            buttonClose.TabIndex = 8;
            buttonClose.UseVisualStyleBackColor = false;
            // labelHead
            labelHead.AutoSize = true;
            labelHead.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelHead.Location = new Point(3, 9);
            labelHead.Name = "labelHead";
            labelHead.Size = new Size(35, 16);
            labelHead.TabIndex = 5;
            labelHead.Text = "label";
            // labelVersion
            labelVersion.AutoSize = true;
            labelVersion.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelVersion.Location = new Point(156, 106);
            labelVersion.Name = "labelVersion";
            labelVersion.Size = new Size(78, 16);
            labelVersion.TabIndex = 6;
            labelVersion.Text = "labelVersion";
            // labelLink
            labelLink.AutoSize = true;
            labelLink.Font = new Font("Tahoma", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            labelLink.Location = new Point(173, 75);
            labelLink.Margin = new Padding(2);
            labelLink.Name = "labelLink";
            labelLink.Padding = new Padding(2, 2, 2, 0);
            labelLink.Size = new Size(61, 18);
            labelLink.TabIndex = 7;
            labelLink.TabStop = true;
            labelLink.Text = "labelLink";
            // panelBody
            panelBody.BackColor = Color.Transparent;
            panelBody.Controls.Add(labelText);
            panelBody.Controls.Add(labelLink);
            panelBody.Controls.Add(labelAuthor);
            panelBody.Controls.Add(labelVersion);
            panelBody.Location = new Point(0, 30);
            panelBody.Name = "panelBody";
            panelBody.Size = new Size(245, 130);
            panelBody.TabIndex = 8;
            // About
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Gray;
            ClientSize = new Size(245, 160);
            Controls.Add(panelHead);
            Controls.Add(panelBody);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(204)));
            ForeColor = Color.WhiteSmoke;
            FormBorderStyle = FormBorderStyle.None;
            Name = "About";
            Opacity = 0D;
            Text = "About";
            TopMost = true;
            panelHead.ResumeLayout(false);
            panelHead.PerformLayout();
            panelBody.ResumeLayout(false);
            panelBody.PerformLayout();
            ResumeLayout(false);
        }
    }
}
