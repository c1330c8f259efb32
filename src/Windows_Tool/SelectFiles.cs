/*
 * A borderless dialog that lists the given paths with checkboxes, all ticked at first, and deletes
 * the ticked ones. The caller's list is itself the selection: ticking or unticking adds or removes
 * the path. So after Delete the list holds what was attempted. Delete removes each file, then
 * tries each file's parent folder, then closes the dialog.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using System;

namespace Windows_Tool
{
    public partial class SelectFiles : FormShadow
    {
        public SelectFiles(List<string> files)
        {
            InitializeComponent();
            Sugar.DoubleBufferedPanels(this);
            // Pressing the header or its label drags the window.
            FormDown(new List<Control> { labelHead, panelHead });
            Sugar.FormPaint(this, 0.065F);
            if (MyScale.Activate == true)
            {
                ScaleControl(MyScale.SizeGlobal, BoundsSpecified.Size);
                panelHead.Scale(MyScale.SizeHead);
                panelBody.Scale(MyScale.SizeGlobal);
                // Scaling changes the header height, so the body is moved back directly below it.
                panelBody.Top = panelHead.Location.Y + panelHead.Height;
            }
            Icon = Properties.Resources.icon;
            Text = Lang.GetInstance.Translate("SelectFiles");
            panelHead.BackColor = Colors.GetInstance.Header;
            panelFiles.BackColor = Colors.GetInstance.BackSelectFiles;

            labelHead.Text = Text;
            // The label is indented by 13% of the header height, for example 30 px gives 3.9,
            // which rounds to 4.
            labelHead.Location = new Point(Convert.ToInt32(panelHead.Height / 100d * 13d), (panelHead.Height - labelHead.Height) / 2);

            buttonClose.BackgroundImage = Bitmaps.Close;
            Sugar.Border(buttonClose, panelHead.BackColor);
            buttonClose.Location = new Point(panelHead.Width - buttonClose.Width, 0);
            buttonClose.Click += (s, a) => Close();

            Load += async (s, a) =>
            {
                await Task.Delay(100);
                Sugar.OpenForm(this);
            };

            ToolTip toolTip = new ToolTip(components) { UseFading = false, AutomaticDelay = 250, AutoPopDelay = 8000 };
            // Checkbox size and row pitch scale with MyScale.Current; at 1.5 they become 21 px and
            // 39 px.
            Size checkBoxSize = new Size(Convert.ToInt32(14F * MyScale.Current), Convert.ToInt32(14F * MyScale.Current));
            int top = Convert.ToInt32(26F * MyScale.Current);
            // y is the current row's top; the checkbox sits 1 px lower to line up with the label
            // text.
            int y = 7;
            files.ForEach(file =>
            {
                // Checked is set in the initializer, before the handler below is attached, so the
                // path is not added a second time.
                CheckBox checkBox = new CheckBox
                {
                    AutoSize = false,
                    Size = checkBoxSize,
                    Location = new Point(9, y + 1),
                    Checked = true
                };
                // Remove drops the first matching entry and Add appends, so unticking and
                // re-ticking restores the path but can move it to the end of the list.
                checkBox.CheckedChanged += (s, a) =>
                {
                    if (checkBox.Checked == true)
                        files.Add(file);
                    else
                        files.Remove(file);
                };

                Label label = new Label
                {
                    AutoSize = true,
                    BackColor = panelFiles.BackColor,
                    Text = Path.GetFileName(file),
                    Location = new Point(checkBox.Location.X + checkBox.Width, y),
                    Cursor = Cursors.Hand
                };
                label.Click += (s, a) => checkBox.Checked = !checkBox.Checked;
                // The tooltip shows the full path, while the label shows only the file name.
                label.MouseEnter += (s, a) => toolTip.Show(file, label, 45, 14);
                label.MouseLeave += (s, a) => toolTip.Hide(label);

                panelFiles.Controls.Add(checkBox);
                panelFiles.Controls.Add(label);
                y += top;
            });
            // Adds 10 px below the last row so it is not flush with the scrolled bottom.
            panelFiles.AutoScrollMargin = new Size(panelFiles.AutoScrollMargin.Width, panelFiles.AutoScrollMargin.Height + 10);

            buttonDelete.Text = Lang.GetInstance.Translate("Delete");
            // Centered horizontally with its top at 90% of the body height, for example 297 for a
            // 330 px body.
            buttonDelete.Location = new Point((panelBody.Width - buttonDelete.Width) / 2, Convert.ToInt32(panelBody.Height / 100d * 90d));
            buttonDelete.Click += (s, a) =>
            {
                files.ForEach(file =>
                {
                    // Errors on one file are swallowed so the remaining files are still tried; a
                    // file that stays behind keeps its folder from being removed below.
                    try
                    {
                        File.Delete(file);
                    }
                    catch { }
                });
                files.ForEach(dir =>
                {
                    string directory = Path.GetDirectoryName(dir);
                    // Only each file's immediate parent is tried, and a parent shared by several
                    // files is checked again each time. The non-recursive Delete throws if empty
                    // subfolders remain, and the listing throws on a subfolder that cannot be read;
                    // both errors are swallowed and the folder stays.
                    try
                    {
                        // The AllDirectories search counts files in nested folders too, so a
                        // folder is only deleted if no file remains anywhere beneath it.
                        if (Directory.Exists(directory) && Directory.GetFiles(directory, "*.*", SearchOption.AllDirectories).Length == 0)
                            Directory.Delete(directory);
                    }
                    catch { }
                });
                Close();
            };
        }
    }
}
