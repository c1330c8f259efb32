namespace Windows_Tool
{
    partial class SelectFiles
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
            components = new System.ComponentModel.Container();
            panelBody = new System.Windows.Forms.Panel();
            panelFiles = new System.Windows.Forms.Panel();
            buttonDelete = new System.Windows.Forms.Button();
            labelHead = new System.Windows.Forms.Label();
            panelHead = new System.Windows.Forms.Panel();
            buttonClose = new System.Windows.Forms.Button();
            panelBody.SuspendLayout();
            panelHead.SuspendLayout();
            SuspendLayout();
            // 
            // panelBody
            // 
            panelBody.BackColor = System.Drawing.Color.Transparent;
            panelBody.Controls.Add(panelFiles);
            panelBody.Controls.Add(buttonDelete);
            panelBody.Location = new System.Drawing.Point(0, 30);
            panelBody.Name = "panelBody";
            panelBody.Size = new System.Drawing.Size(350, 330);
            panelBody.TabIndex = 1;
            // 
            // panelFiles
            // 
            panelFiles.AutoScroll = true;
            panelFiles.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            panelFiles.Location = new System.Drawing.Point(12, 6);
            panelFiles.Name = "panelFiles";
            panelFiles.Size = new System.Drawing.Size(328, 276);
            panelFiles.TabIndex = 4;
            // 
            // buttonDelete
            // 
            buttonDelete.BackColor = System.Drawing.Color.Gainsboro;
            buttonDelete.FlatAppearance.BorderSize = 0;
            buttonDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonDelete.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            buttonDelete.ForeColor = System.Drawing.Color.Black;
            buttonDelete.Location = new System.Drawing.Point(132, 288);
            buttonDelete.Name = "buttonDelete";
            buttonDelete.Size = new System.Drawing.Size(70, 23);
            buttonDelete.TabIndex = 2;
            buttonDelete.Text = "button1";
            buttonDelete.UseVisualStyleBackColor = false;
            // 
            // labelHead
            // 
            labelHead.AutoSize = true;
            labelHead.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            labelHead.Location = new System.Drawing.Point(9, 7);
            labelHead.Name = "labelHead";
            labelHead.Size = new System.Drawing.Size(38, 14);
            labelHead.TabIndex = 5;
            labelHead.Text = "label1";
            // 
            // panelHead
            // 
            panelHead.BackColor = System.Drawing.Color.Transparent;
            panelHead.Controls.Add(labelHead);
            panelHead.Controls.Add(buttonClose);
            panelHead.Location = new System.Drawing.Point(0, 0);
            panelHead.Name = "panelHead";
            panelHead.Size = new System.Drawing.Size(350, 30);
            panelHead.TabIndex = 0;
            // 
            // buttonClose
            // 
            buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            buttonClose.FlatAppearance.BorderSize = 0;
            buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            buttonClose.Location = new System.Drawing.Point(320, 0);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new System.Drawing.Size(30, 30);
            buttonClose.TabIndex = 0;
            buttonClose.UseVisualStyleBackColor = false;
            // 
            // SelectFiles
            // 
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            BackColor = System.Drawing.Color.Gray;
            ClientSize = new System.Drawing.Size(350, 360);
            Controls.Add(panelHead);
            Controls.Add(panelBody);
            DoubleBuffered = true;
            Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 204);
            ForeColor = System.Drawing.Color.WhiteSmoke;
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "SelectFiles";
            Opacity = 0D;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "SelectFiles";
            TopMost = true;
            panelBody.ResumeLayout(false);
            panelHead.ResumeLayout(false);
            panelHead.PerformLayout();
            ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel panelBody;
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Button buttonDelete;
        private System.Windows.Forms.Panel panelFiles;
        private System.Windows.Forms.Label labelHead;
    }
}
