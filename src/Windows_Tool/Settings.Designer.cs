namespace Windows_Tool
{
    partial class Settings
    {
        private System.ComponentModel.IContainer components = null;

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
            this.labelHead = new System.Windows.Forms.Label();
            this.labelStartSystem = new System.Windows.Forms.Label();
            this.labelDark = new System.Windows.Forms.Label();
            this.labelChecksUpdate = new System.Windows.Forms.Label();
            this.labelPath = new System.Windows.Forms.Label();
            this.labelPathSelect = new System.Windows.Forms.Label();
            this.labelLang = new System.Windows.Forms.Label();
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.panelHead = new System.Windows.Forms.Panel();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelLang = new System.Windows.Forms.Panel();
            this.pictureBoxUA = new System.Windows.Forms.PictureBox();
            this.pictureBoxUS = new System.Windows.Forms.PictureBox();
            this.pictureBoxRU = new System.Windows.Forms.PictureBox();
            this.panelBody = new System.Windows.Forms.Panel();
            this.toggleChecksUpdate = new Windows_Tool.Toggle();
            this.toggleDark = new Windows_Tool.Toggle();
            this.toggleStartSystem = new Windows_Tool.Toggle();
            this.panelHead.SuspendLayout();
            this.panelLang.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUA)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRU)).BeginInit();
            this.panelBody.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelHead
            // 
            this.labelHead.AutoSize = true;
            this.labelHead.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelHead.Location = new System.Drawing.Point(236, 9);
            this.labelHead.Name = "labelHead";
            this.labelHead.Size = new System.Drawing.Size(35, 16);
            this.labelHead.TabIndex = 0;
            this.labelHead.Text = "label";
            // 
            // labelStartSystem
            // 
            this.labelStartSystem.AutoSize = true;
            this.labelStartSystem.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelStartSystem.Location = new System.Drawing.Point(206, 19);
            this.labelStartSystem.Name = "labelStartSystem";
            this.labelStartSystem.Size = new System.Drawing.Size(35, 16);
            this.labelStartSystem.TabIndex = 1;
            this.labelStartSystem.Text = "label";
            // 
            // labelDark
            // 
            this.labelDark.AutoSize = true;
            this.labelDark.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelDark.Location = new System.Drawing.Point(206, 49);
            this.labelDark.Name = "labelDark";
            this.labelDark.Size = new System.Drawing.Size(35, 16);
            this.labelDark.TabIndex = 2;
            this.labelDark.Text = "label";
            // 
            // labelChecksUpdate
            // 
            this.labelChecksUpdate.AutoSize = true;
            this.labelChecksUpdate.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelChecksUpdate.Location = new System.Drawing.Point(206, 79);
            this.labelChecksUpdate.Name = "labelChecksUpdate";
            this.labelChecksUpdate.Size = new System.Drawing.Size(35, 16);
            this.labelChecksUpdate.TabIndex = 3;
            this.labelChecksUpdate.Text = "label";
            // 
            // labelPath
            // 
            this.labelPath.AutoSize = true;
            this.labelPath.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPath.Location = new System.Drawing.Point(139, 109);
            this.labelPath.Name = "labelPath";
            this.labelPath.Size = new System.Drawing.Size(35, 16);
            this.labelPath.TabIndex = 4;
            this.labelPath.Text = "label";
            // 
            // labelPathSelect
            // 
            this.labelPathSelect.AutoEllipsis = true;
            this.labelPathSelect.AutoSize = true;
            this.labelPathSelect.Cursor = System.Windows.Forms.Cursors.Hand;
            this.labelPathSelect.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelPathSelect.Location = new System.Drawing.Point(180, 109);
            this.labelPathSelect.Name = "labelPathSelect";
            this.labelPathSelect.Size = new System.Drawing.Size(35, 16);
            this.labelPathSelect.TabIndex = 5;
            this.labelPathSelect.Text = "label";
            // 
            // labelLang
            // 
            this.labelLang.AutoSize = true;
            this.labelLang.BackColor = System.Drawing.Color.Transparent;
            this.labelLang.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.labelLang.Location = new System.Drawing.Point(30, 5);
            this.labelLang.Name = "labelLang";
            this.labelLang.Padding = new System.Windows.Forms.Padding(2, 0, 0, 0);
            this.labelLang.Size = new System.Drawing.Size(37, 16);
            this.labelLang.TabIndex = 6;
            this.labelLang.Text = "label";
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.AutoSize = true;
            this.buttonUpdate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.buttonUpdate.BackColor = System.Drawing.Color.Gainsboro;
            this.buttonUpdate.FlatAppearance.BorderColor = System.Drawing.Color.Gainsboro;
            this.buttonUpdate.FlatAppearance.BorderSize = 0;
            this.buttonUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.buttonUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.buttonUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonUpdate.ForeColor = System.Drawing.Color.Black;
            this.buttonUpdate.Location = new System.Drawing.Point(319, 194);
            this.buttonUpdate.Margin = new System.Windows.Forms.Padding(2);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(145, 25);
            this.buttonUpdate.TabIndex = 280;
            this.buttonUpdate.TabStop = false;
            this.buttonUpdate.Text = "Проверка на обновление";
            this.buttonUpdate.UseCompatibleTextRendering = true;
            this.buttonUpdate.UseVisualStyleBackColor = false;
            // 
            // panelHead
            // 
            this.panelHead.BackColor = System.Drawing.Color.Transparent;
            this.panelHead.Controls.Add(this.buttonClose);
            this.panelHead.Controls.Add(this.labelHead);
            this.panelHead.Location = new System.Drawing.Point(0, 0);
            this.panelHead.Name = "panelHead";
            this.panelHead.Size = new System.Drawing.Size(480, 30);
            this.panelHead.TabIndex = 281;
            // 
            // buttonClose
            // 
            this.buttonClose.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonClose.FlatAppearance.BorderSize = 0;
            this.buttonClose.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.buttonClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClose.Location = new System.Drawing.Point(450, 0);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(30, 30);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.UseVisualStyleBackColor = false;
            // 
            // panelLang
            // 
            this.panelLang.Controls.Add(this.labelLang);
            this.panelLang.Controls.Add(this.pictureBoxUA);
            this.panelLang.Controls.Add(this.pictureBoxUS);
            this.panelLang.Controls.Add(this.pictureBoxRU);
            this.panelLang.Location = new System.Drawing.Point(0, 135);
            this.panelLang.Name = "panelLang";
            this.panelLang.Size = new System.Drawing.Size(90, 95);
            this.panelLang.TabIndex = 10;
            // 
            // pictureBoxUA
            // 
            this.pictureBoxUA.BackgroundImage = global::Windows_Tool.Properties.Resources.ua;
            this.pictureBoxUA.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxUA.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxUA.Location = new System.Drawing.Point(33, 24);
            this.pictureBoxUA.Name = "pictureBoxUA";
            this.pictureBoxUA.Size = new System.Drawing.Size(22, 16);
            this.pictureBoxUA.TabIndex = 286;
            this.pictureBoxUA.TabStop = false;
            // 
            // pictureBoxUS
            // 
            this.pictureBoxUS.BackgroundImage = global::Windows_Tool.Properties.Resources.us;
            this.pictureBoxUS.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxUS.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxUS.Location = new System.Drawing.Point(33, 46);
            this.pictureBoxUS.Name = "pictureBoxUS";
            this.pictureBoxUS.Size = new System.Drawing.Size(22, 16);
            this.pictureBoxUS.TabIndex = 287;
            this.pictureBoxUS.TabStop = false;
            // 
            // pictureBoxRU
            // 
            this.pictureBoxRU.BackgroundImage = global::Windows_Tool.Properties.Resources.ru;
            this.pictureBoxRU.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.pictureBoxRU.Cursor = System.Windows.Forms.Cursors.Hand;
            this.pictureBoxRU.Location = new System.Drawing.Point(33, 68);
            this.pictureBoxRU.Name = "pictureBoxRU";
            this.pictureBoxRU.Size = new System.Drawing.Size(22, 16);
            this.pictureBoxRU.TabIndex = 288;
            this.pictureBoxRU.TabStop = false;
            // 
            // panelBody
            // 
            this.panelBody.BackColor = System.Drawing.Color.Transparent;
            this.panelBody.Controls.Add(this.toggleChecksUpdate);
            this.panelBody.Controls.Add(this.toggleDark);
            this.panelBody.Controls.Add(this.toggleStartSystem);
            this.panelBody.Controls.Add(this.labelStartSystem);
            this.panelBody.Controls.Add(this.labelDark);
            this.panelBody.Controls.Add(this.labelChecksUpdate);
            this.panelBody.Controls.Add(this.labelPath);
            this.panelBody.Controls.Add(this.labelPathSelect);
            this.panelBody.Controls.Add(this.panelLang);
            this.panelBody.Controls.Add(this.buttonUpdate);
            this.panelBody.Location = new System.Drawing.Point(0, 30);
            this.panelBody.Name = "panelBody";
            this.panelBody.Size = new System.Drawing.Size(480, 230);
            this.panelBody.TabIndex = 1;
            // 
            // toggleChecksUpdate
            // 
            this.toggleChecksUpdate.Appearance = System.Windows.Forms.Appearance.Button;
            this.toggleChecksUpdate.FlatAppearance.BorderSize = 0;
            this.toggleChecksUpdate.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.toggleChecksUpdate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.toggleChecksUpdate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.toggleChecksUpdate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleChecksUpdate.Location = new System.Drawing.Point(170, 79);
            this.toggleChecksUpdate.Manually = false;
            this.toggleChecksUpdate.MinimumSize = new System.Drawing.Size(30, 15);
            this.toggleChecksUpdate.Name = "toggleChecksUpdate";
            this.toggleChecksUpdate.Size = new System.Drawing.Size(30, 15);
            this.toggleChecksUpdate.TabIndex = 288;
            this.toggleChecksUpdate.Text = "toggle3";
            this.toggleChecksUpdate.UseVisualStyleBackColor = true;
            // 
            // toggleDark
            // 
            this.toggleDark.Appearance = System.Windows.Forms.Appearance.Button;
            this.toggleDark.FlatAppearance.BorderSize = 0;
            this.toggleDark.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.toggleDark.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.toggleDark.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.toggleDark.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleDark.Location = new System.Drawing.Point(170, 49);
            this.toggleDark.Manually = false;
            this.toggleDark.MinimumSize = new System.Drawing.Size(30, 15);
            this.toggleDark.Name = "toggleDark";
            this.toggleDark.Size = new System.Drawing.Size(30, 15);
            this.toggleDark.TabIndex = 287;
            this.toggleDark.Text = "toggle2";
            this.toggleDark.UseVisualStyleBackColor = true;
            // 
            // toggleStartSystem
            // 
            this.toggleStartSystem.Appearance = System.Windows.Forms.Appearance.Button;
            this.toggleStartSystem.FlatAppearance.BorderSize = 0;
            this.toggleStartSystem.FlatAppearance.CheckedBackColor = System.Drawing.Color.Transparent;
            this.toggleStartSystem.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.toggleStartSystem.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.toggleStartSystem.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toggleStartSystem.Location = new System.Drawing.Point(170, 18);
            this.toggleStartSystem.Manually = false;
            this.toggleStartSystem.MinimumSize = new System.Drawing.Size(30, 15);
            this.toggleStartSystem.Name = "toggleStartSystem";
            this.toggleStartSystem.Size = new System.Drawing.Size(30, 15);
            this.toggleStartSystem.TabIndex = 286;
            this.toggleStartSystem.Text = "toggle1";
            this.toggleStartSystem.UseVisualStyleBackColor = true;
            // 
            // Settings
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Gray;
            this.ClientSize = new System.Drawing.Size(480, 260);
            this.Controls.Add(this.panelHead);
            this.Controls.Add(this.panelBody);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Settings";
            this.Opacity = 0D;
            this.Text = "Settings";
            this.TopMost = true;
            this.panelHead.ResumeLayout(false);
            this.panelHead.PerformLayout();
            this.panelLang.ResumeLayout(false);
            this.panelLang.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUA)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxUS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRU)).EndInit();
            this.panelBody.ResumeLayout(false);
            this.panelBody.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Label labelHead;
        private System.Windows.Forms.Label labelStartSystem;
        private System.Windows.Forms.Label labelDark;
        private System.Windows.Forms.Label labelChecksUpdate;
        private System.Windows.Forms.Label labelPath;
        private System.Windows.Forms.Label labelPathSelect;
        private System.Windows.Forms.Label labelLang;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Panel panelHead;
        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Panel panelLang;
        private System.Windows.Forms.PictureBox pictureBoxUA;
        private System.Windows.Forms.PictureBox pictureBoxRU;
        private System.Windows.Forms.PictureBox pictureBoxUS;
        private System.Windows.Forms.Panel panelBody;
        private Toggle toggleChecksUpdate;
        private Toggle toggleDark;
        private Toggle toggleStartSystem;
    }
}
