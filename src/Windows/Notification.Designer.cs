using System.Drawing;
using System.Windows.Forms;



namespace Windows
{
    partial class Notification
    {
        private System.ComponentModel.IContainer components = null;
        private Label labelHead;
        private Label labelText;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            labelHead = new Label();
            labelText = new Label();
            SuspendLayout();
            // 
            // labelHead
            // 
            labelHead.Location = new Point(77, 10);
            labelHead.Name = "labelHead";
            labelHead.Size = new Size(110, 20);
            labelHead.TabIndex = 0;
            // 
            // labelText
            // 
            labelText.Location = new Point(12, 38);
            labelText.Name = "labelText";
            labelText.Size = new Size(100, 23);
            labelText.TabIndex = 1;
            // 
            // Notification
            // 
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(265, 75);
            Controls.Add(labelText);
            Controls.Add(labelHead);
            DoubleBuffered = true;
            Font = new Font("Tahoma", 12F, FontStyle.Regular, GraphicsUnit.Point, 204);
            ForeColor = Color.WhiteSmoke;
            FormBorderStyle = FormBorderStyle.None;
            Name = "Notification";
            Opacity = 0D;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            ResumeLayout(false);
        }
    }
}
