namespace Windows_Tool
{
    partial class Notification
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            buttonClose = new System.Windows.Forms.Button();
            labelHead = new System.Windows.Forms.Label();
            labelText = new System.Windows.Forms.Label();
            SuspendLayout();
            // 
            // buttonClose
            // 
            buttonClose.BackColor = System.Drawing.Color.Transparent;
            buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonClose.Location = new System.Drawing.Point(260, 0);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(30, 30);
            buttonClose.TabIndex = 0;
            buttonClose.UseVisualStyleBackColor = false;
            // 
            // labelHead
            // 
            labelHead.AutoSize = true;
            labelHead.BackColor = System.Drawing.Color.Transparent;
            labelHead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            labelHead.Location = new System.Drawing.Point(128, 6);
            labelHead.Name = "labelHead";
            labelHead.Size = new System.Drawing.Size(42, 16);
            labelHead.TabIndex = 1;
            labelHead.Text = "label1";
            // 
            // labelText
            // 
            labelText.BackColor = System.Drawing.Color.Transparent;
            labelText.Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            labelText.Location = new System.Drawing.Point(5, 24);
            labelText.Name = "labelText";
            labelText.Size = new System.Drawing.Size(285, 42);
            labelText.TabIndex = 2;
            labelText.Text = "label2";
            labelText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Notification
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Gray;
            ClientSize = new System.Drawing.Size(290, 75);
            Controls.Add(labelText);
            Controls.Add(labelHead);
            Controls.Add(buttonClose);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Tahoma", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ForeColor = System.Drawing.Color.WhiteSmoke;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "Notification";
            Opacity = 0D;
            ShowInTaskbar = false;
            Text = "Notification";
            TopMost = true;
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelText;
    }
}
