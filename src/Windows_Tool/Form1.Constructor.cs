/*
 * Builds the main window. The constructor scales the layout, sets up the tray icon and title-bar
 * buttons, and wires three tab panels that share one spot: downloads, backups and tweaks. Their
 * Invalidated and Layout handlers re-read captions and recompute positions, so a language or theme
 * change appears on the next repaint. Most download buttons follow one pattern: disable the pair,
 * start the program if it is already present, otherwise check the connection, resolve a link,
 * download, remove the old build, optionally start it, then show Start and a delete icon. A label
 * coloured Colors Enable marks its program for the batch download. Registry settings load at the
 * end, and the background worker it creates is started by Load.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using Windows_Tool.Properties;
using Windows_Tool.Save;
using static Windows_Tool.SugarLabel;

namespace Windows_Tool
{
    public partial class Form1 : FormShadow
    {
        /// <summary>
        /// Tray icon. Both the double-click restore and the menu's close item set Visible to false,
        /// the close item before calling Exit.
        /// </summary>
        readonly NotifyIcon NotifyIcon = new NotifyIcon();
        /// <summary>
        /// Counted once, when the form is built, so monitors attached later are not seen. It gates
        /// the warning shown when the desktop backup toggle is clicked.
        /// </summary>
        readonly bool NotOneMonitor = Screen.AllScreens.Length > 1;
        /// <summary>
        /// Field initializers run before the constructor body, so these pens take their colours
        /// from Colors before DarkTheme is loaded from the registry near the end of the
        /// constructor. Being readonly, they are never rebuilt when the theme changes.
        /// </summary>
        readonly Pen PenOutline = new Pen(Colors.GetInstance.Outline);
        readonly Pen PenActive = new Pen(Colors.GetInstance.Active, 2);
        public Form1()
        {
            RegSecurity.GetInstance.Deny();
            InitializeComponent();
            // Later relative paths resolve against the program's own folder rather than the folder
            // it was launched from.
            Directory.SetCurrentDirectory(AppContext.BaseDirectory);
            Sugar.DoubleBufferedPanels(this);
            // Any argument ending in "/min" sets Min, which makes the Load handler send the window
            // to the tray instead of opening it. Only the ending is checked, so an argument such
            // as "x/min" counts too.
            Environment.GetCommandLineArgs().ToList().ForEach(x => { if (x.EndsWith("/min")) Min = true; });
            Description.GetInstance.Initialize(this);
            Icon = Resources.icon;
            // Base size. When scaling is active, the ScaleControl call below resizes it further.
            Size = new Size(760, 360);
            FormDown(new List<Control>() { labelHead, panelHead });
            Sugar.FormPaint(this, 0.085f);
            //////////////////////////////////////////////////////////////////////////// Масштабирования
            int ButtonLength = 25;
            // ButtonLength is the horizontal gap between neighbouring program buttons in the
            // Layout and Invalidated handlers, and it grows with the scale. Example:
            // MyScale.Current 1.0 gives 25 × 1.214 = 30.35, which Convert.ToInt32 rounds to 30.
            // Without scaling it stays 25.
            if (MyScale.Activate)
            {
                ButtonLength = Convert.ToInt32(ButtonLength * (MyScale.Current + 0.214f));
                this.ScaleControl(MyScale.SizeGlobal, BoundsSpecified.Size);
                panelHead.Scale(MyScale.SizeHead);
                // Each content panel is scaled by the global factor, while the header uses its own
                // SizeHead factor.
                new List<Panel> { panelMain, panelDownload, panelSave, panelTweaks }.ForEach(panel => panel.Scale(MyScale.SizeGlobal));
                // The panels are restacked after scaling because their heights changed: panelMain
                // sits directly under the header, and panelDownload directly under panelMain.
                panelMain.Top = panelHead.Location.Y + panelHead.Height;
                panelDownload.Top = panelMain.Location.Y + panelMain.Height;
            }
            // The backup and tweaks panels take panelDownload's final top, after any scaling. The
            // three tab panels therefore occupy the same spot, and switching tabs only changes
            // which one is visible.
            new List<Panel> { panelSave, panelTweaks }.ForEach(x => x.Location = new Point(0, panelDownload.Top));
            // Collects buttons from both utility pages and from the download panel. This one list
            // feeds the Download captions, the delete set and the batch download, so a program
            // button outside these three containers is missed by all three.
            List<Button> listAllButtons = new List<Button>();
            listAllButtons.AddRange(panelUtilities.Controls.OfType<Button>());
            listAllButtons.AddRange(panelUtilities2.Controls.OfType<Button>());
            listAllButtons.AddRange(panelDownload.Controls.OfType<Button>());
            // Selectable program labels, grouped by container or by Tag. Only labels in these
            // lists can be picked up by the batch download, which reads their colour. A label in
            // panelDownload with any other Tag, or none, is left out.
            List<Label> listUtilities = panelUtilities.Controls.OfType<Label>().ToList();
            List<Label> listUtilities2 = panelUtilities2.Controls.OfType<Label>().ToList();
            List<Label> listCustomization = panelDownload.Controls.OfType<Label>().Where(x => x.Tag as string == "Customization").ToList();
            List<Label> listLaunchers = panelDownload.Controls.OfType<Label>().Where(x => x.Tag as string == "Launchers").ToList();
            List<Label> listMiscellaneous = panelDownload.Controls.OfType<Label>().Where(x => x.Tag as string == "Miscellaneous").ToList();
            List<Label> listAllLabels = new List<Label>();
            listAllLabels.AddRange(listUtilities);
            listAllLabels.AddRange(listUtilities2);
            listAllLabels.AddRange(listCustomization);
            listAllLabels.AddRange(listLaunchers);
            listAllLabels.AddRange(listMiscellaneous);
            // Buttons with empty Text keep it; every other gathered button starts captioned
            // Download.
            listAllButtons.Where(x => x.Text != "").ToList().ForEach(button => button.Text = Lang.GetInstance.Download);
            // One resized delete image is shared by every delete button.
            var deleteImage = Bitmaps.Resize(Resources.Delete);
            // Delete buttons are found by Tag "Delete". The same list later drives their theme
            // borders and the delete-all action.
            var listAllDelete = listAllButtons.Where(x => x.Tag as string == "Delete").ToList();
            listAllDelete.ForEach(button =>
            {
                button.BackColor = Color.Transparent;
                button.BackgroundImage = deleteImage;
            });
            // The tray menu has a single close item. Its caption is filled in on each mouse move
            // over the tray icon, so it follows whatever language is current at that moment rather
            // than the one at construction.
            ToolStripMenuItem CloseItem = new ToolStripMenuItem() { Size = Variables.GetInstance.ToolStripMenu };
            CloseItem.Click += (s, e) => { NotifyIcon.Visible = false; Methods.GetInstance.Exit(); };
            // The menu font grows with MyScale.Current, starting from 9 points at no scale.
            ContextMenuStrip contextMenuStrip = new ContextMenuStrip() { Font = new Font("Tahoma", 9f + MyScale.Current), Size = Variables.GetInstance.ContextMenu };
            contextMenuStrip.Items.Add(CloseItem);
            NotifyIcon.Text = Text;
            NotifyIcon.Icon = Icon;
            NotifyIcon.ContextMenuStrip = contextMenuStrip;
            NotifyIcon.MouseMove += (s, e) => { CloseItem.Text = Lang.GetInstance.Translate("Close"); };
            // Restoring from the tray: the window is shown in the taskbar again, set to Normal and
            // borderless, and the icon is hidden. All of this happens before Sugar.OpenForm runs
            // after a 100 ms wait, so OpenForm acts on the restored window.
            NotifyIcon.DoubleClick += async (s, e) => 
            {
                ShowInTaskbar = true;
                WindowState = FormWindowState.Normal;
                FormBorderStyle = FormBorderStyle.None;
                NotifyIcon.Visible = false;
                await Task.Delay(100);
                Sugar.OpenForm(this);
            };
            // RestoreOnActivate is set only by the minimize button. On the next activation the
            // Settings and About windows, if open, are restored together with the main one.
            // Opacity is set to 0 before the state change, and the flag is cleared afterwards so
            // ordinary activations pass through untouched.
            Activated += async (s, e) => 
            {
                if (RestoreOnActivate)
                {
                    if (FormSettings != null) FormSettings.WindowState = FormWindowState.Normal;
                    if (FormAbout != null) FormAbout.WindowState = FormWindowState.Normal;
                    Opacity = 0;
                    await Task.Delay(100);
                    WindowState = FormWindowState.Normal;
                    Invalidate();
                    Sugar.OpenForm(this);
                    RestoreOnActivate = false;
                }
            };
            // Hides any hover text when the window loses focus.
            Deactivate += (s, e) => { Description.GetInstance.Hide(); };
            // Load runs after the constructor has finished, so Bw, created at its end, already
            // exists here; the argument 1 is not read by the DoWork handler. The secondary panels
            // and the second utility page are hidden so the download panel shows first.
            Load += async (s, e) =>
            {
                Bw.RunWorkerAsync(1);
                panelUtilities2.Visible = false;
                panelSave.Visible = false;
                panelTweaks.Visible = false;
                // With /min the window goes straight to the tray; otherwise it opens after 200 ms.
                // In both cases TopMost is cleared afterwards.
                if (Min)
                {
                    Tray();
                }
                else
                {
                    await Task.Delay(200);
                    Sugar.OpenForm(this);
                }
                TopMost = false;
            };
            // On each invalidation the header's text colour and button borders are reapplied from
            // Colors. This is how a theme change reaches the title bar.
            Invalidated += (s, e) => {
                panelHead.ForeColor = Colors.GetInstance.ForeHeader;
                panelHead.Controls.OfType<Button>().ToList().ForEach(x => Sugar.Border(x, Colors.GetInstance.Header));
            };
            labelHead.Text = "Windows Tool";
            // Example: a header 40 high and a label 20 high put the label at (10, 10), indented by
            // half its height and centred vertically.
            labelHead.Location = new Point(labelHead.Height / 2, panelHead.Height / 2 - labelHead.Height / 2);
            buttonClose.BackgroundImage = Bitmaps.Close;
            // The title buttons are laid out right to left: close touches the right edge, and each
            // later one sits just left of the one before. Example: a header 760 wide and buttons
            // 30 wide give X values 730, 700, 670, 640 and 610.
            buttonClose.Location = new Point(panelHead.Width - buttonClose.Width, 0);
            buttonClose.Click += (s, e) =>
            {
                // While an installation is under way, a confirmation is asked and Cancel leaves
                // the window open. OK, or no installation in progress, exits at once.
                if (WindowsSystem.GetInstance.Installing && MessageBox.Show(Lang.GetInstance.Translate("ExitComponent"), "Windows Tool", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.Cancel) { } else { Methods.GetInstance.Exit(); }
            };
            buttonMin.BackgroundImage = Bitmaps.Resize(Resources.Min);
            buttonMin.Location = new Point(buttonClose.Location.X - buttonMin.Width, 0);
            // Minimizing also minimizes open Settings and About windows and sets
            // RestoreOnActivate, so the Activated handler brings all of them back together.
            buttonMin.Click += (s, e) => 
            {
                if (FormSettings != null) FormSettings.WindowState = FormWindowState.Minimized;
                if (FormAbout != null) FormAbout.WindowState = FormWindowState.Minimized;
                WindowState = FormWindowState.Minimized;
                RestoreOnActivate = true;
            };
            buttonTray.BackgroundImage = Bitmaps.Resize(Resources.Tray);
            buttonTray.Location = new Point(buttonMin.Location.X - buttonTray.Width, 0);
            // Going to the tray closes the Settings and About windows instead of minimizing them.
            // The tray restore path above brings back only the main window.
            buttonTray.Click += (s, e) => { FormSettings?.Close(); FormAbout?.Close(); Tray(); };
            buttonSettings.BackgroundImage = Bitmaps.Resize(Resources.Setting);
            buttonSettings.Location = new Point(buttonTray.Location.X - buttonSettings.Width, 0);
            // Application.OpenForms is searched by form Name, so a second click while the window
            // is open does nothing. This depends on the settings form being named "Settings"; the
            // About button likewise depends on "About".
            buttonSettings.Click += (s, e) => { if (Application.OpenForms["Settings"] == null) { FormSettings = new Settings(this); FormSettings.Show(); } };
            buttonAbout.BackgroundImage = Bitmaps.Resize(Resources.About);
            buttonAbout.Location = new Point(buttonSettings.Location.X - buttonAbout.Width, 0);
            buttonAbout.Click += (s, e) => { if (Application.OpenForms["About"] == null) { FormAbout = new About(this); FormAbout.Show(); } };
            // Every label in the tab strip is reset to the form's ForeColor. The tab whose panel
            // is visible is then coloured Active, checking the backup panel first, then tweaks,
            // and otherwise downloads. Captions are re-read for the current language, and the tabs
            // are laid out in a row.
            panelMain.Invalidated += (s, e) =>
            {
                foreach (Label label in panelMain.Controls.OfType<Label>())
                {
                    label.ForeColor = ForeColor;
                }
                if (panelSave.Visible) labelSave.ForeColor = Colors.GetInstance.Active; else if (panelTweaks.Visible) labelTweaks.ForeColor = Colors.GetInstance.Active; else labelDownload.ForeColor = Colors.GetInstance.Active;
                labelDownload.Text = Lang.GetInstance.Translate("DownloadAll");
                labelSave.Text = Lang.GetInstance.Translate("Saves");
                labelTweaks.Text = Lang.GetInstance.Translate("Tweaks");
                // Integer division runs first: a width of 760 gives 760 / 100 = 7, times 8 = 56,
                // not 60.8. The other two tabs follow, each spaced by a label margin, and all
                // three share the first tab's Y.
                labelDownload.Location = new Point(panelMain.Width / 100 * 8, panelMain.Height / 2 - labelDownload.Height / 2);
                labelSave.Location = new Point((labelDownload.Location.X + labelDownload.Width) + labelSave.Margin.Left, labelDownload.Location.Y);
                labelTweaks.Location = new Point((labelSave.Location.X + labelSave.Width) + labelSave.Margin.Right, labelDownload.Location.Y);
            };
            // One-pixel outline along the bottom of the tab strip.
            panelMain.Paint += (s, e) => { e.Graphics.DrawLine(PenOutline, 0, panelMain.Height - 1, panelMain.Width, panelMain.Height - 1); };
            // Each tab click hands the form, the strip, the target panel and its label to
            // Sugar.PanelSwitch.
            labelDownload.Click += (s, e) => { Sugar.PanelSwitch(this, panelMain, panelDownload, labelDownload); };
            // The underline is drawn only while the tab's ForeColor equals Colors Active, so the
            // colour set in the Invalidated handler is what marks the active tab.
            labelDownload.Paint += (s, e) => { if (labelDownload.ForeColor == Colors.GetInstance.Active) e.Graphics.DrawLine(PenActive, 0, labelDownload.Height, labelDownload.Width, labelDownload.Height); };
            labelSave.Click += (s, e) => { Sugar.PanelSwitch(this, panelMain, panelSave, labelSave); };
            labelSave.Paint += (s, e) => { if (labelSave.ForeColor == Colors.GetInstance.Active) e.Graphics.DrawLine(PenActive, 0, labelSave.Height, labelSave.Width, labelSave.Height); };
            labelSave.MouseEnter += (s, e) => { Description.GetInstance.Show(labelSave, Lang.GetInstance.Translate("DesSave"), "", ""); };
            labelSave.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelTweaks.Click += (s, e) => { Sugar.PanelSwitch(this, panelMain, panelTweaks, labelTweaks); };
            labelTweaks.Paint += (s, e) => { if (labelTweaks.ForeColor == Colors.GetInstance.Active) e.Graphics.DrawLine(PenActive, 0, labelTweaks.Height, labelTweaks.Width, labelTweaks.Height); };
            labelTweaks.MouseEnter += (s, e) => { Description.GetInstance.Show(labelTweaks, Lang.GetInstance.Translate("DesTweaks"), "", ""); };
            labelTweaks.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Runs on each invalidation of the download panel. Theme colours and borders are
            // reapplied, every caption is re-read for the current language, and the tool-row
            // controls are placed from the current caption widths.
            panelDownload.Invalidated += (s, e) =>
            {
                ForeColor = Colors.GetInstance.Fore;
                RefreshColor(panelDownload);
                // The arrow and delete buttons get borders in the background colour, which makes
                // them blend with the panel in either theme.
                new List<Button>() { SwitchRight, SwitchLeft }.ForEach(button => Sugar.Border(button, Colors.GetInstance.Back));
                listAllDelete.ForEach(button => Sugar.Border(button, Colors.GetInstance.Back));
                labelUtilities.Text = Lang.GetInstance.Translate("Utilities");
                labelCustomization.Text = Lang.GetInstance.Translate("Customization");
                labelLaunchers.Text = Lang.GetInstance.Translate("Launchers");
                labelMiscellaneous.Text = Lang.GetInstance.Translate("Miscellaneous");
                labelAutoStart.Text = Lang.GetInstance.Translate("RunAfterDow");
                buttonSelected.Text = Lang.GetInstance.Translate("LoadSelected");
                buttonAllDelete.Text = Lang.GetInstance.Translate("DeleteAll");
                labelProgress.Text = Lang.GetInstance.Translate("ProgressDow");
                // buttonSelected sits under the autostart row, two label heights down; the
                // delete-all button follows it, ButtonLength to its right.
                buttonSelected.Location = new Point(toggleAutoStart.Location.X, labelAutoStart.Location.Y + labelAutoStart.Height * 2);
                buttonAllDelete.Location = new Point(buttonSelected.Location.X + buttonSelected.Width + ButtonLength, buttonSelected.Location.Y);
                // The progress bar starts at 60% of the tool panel's width, computed in floating
                // point: 760 wide gives 456. Its caption is centred horizontally over it and
                // lifted one caption height above the panel's middle.
                progressBar.Location = new Point(Convert.ToInt32(panelTools.Width / 100.0 * 60), buttonAllDelete.Location.Y);
                labelProgress.Location = new Point(progressBar.Location.X + (progressBar.Width - labelProgress.Width) / 2, (panelTools.Height - labelProgress.Height) / 2 - labelProgress.Height);
            };
            // Absolute layout of the download panel. Each program follows one pattern: its label
            // is centred over the button and raised one button height minus 2, and its delete icon
            // sits at the label's right edge, half a label height higher. Example: a 40×40 button
            // at (100, 60) with a 60×16 label gives the label (90, 22) and the delete icon (150,
            // 14). Percentages use integer division.
            panelDownload.Layout += (s, e) =>
            {
                // The top right row starts from the form's Width rather than the panel's, plus one
                // button width and half the label width. Its Y is 17% of the panel height, after
                // integer division.
                buttonSDIO.Location = new Point((Width / 2) + buttonSDIO.Width + (labelSDIO.Width / 2), panelDownload.Height / 100 * 17);
                labelSDIO.Location = new Point(buttonSDIO.Location.X + buttonSDIO.Width / 2 - labelSDIO.Width / 2, buttonSDIO.Location.Y - buttonSDIO.Height + 2);
                DeleteSDIO.Location = new Point(labelSDIO.Location.X + labelSDIO.Width, labelSDIO.Location.Y - labelSDIO.Height / 2);
                // Each following button in the row sits ButtonLength past the previous button's
                // right edge and shares the first button's Y; labels and delete icons share the
                // first label's and first icon's Y.
                buttonNVCleanstall.Location = new Point(buttonSDIO.Location.X + buttonSDIO.Width + ButtonLength, buttonSDIO.Location.Y);
                labelNVCleanstall.Location = new Point(buttonNVCleanstall.Location.X + buttonNVCleanstall.Width / 2 - labelNVCleanstall.Width / 2, labelSDIO.Location.Y);
                DeleteNVCleanstall.Location = new Point(labelNVCleanstall.Location.X + labelNVCleanstall.Width, DeleteSDIO.Location.Y); ;
                buttonDDU.Location = new Point(buttonNVCleanstall.Location.X + buttonNVCleanstall.Width + ButtonLength, buttonSDIO.Location.Y);
                labelDDU.Location = new Point(buttonDDU.Location.X + buttonDDU.Width / 2 - labelDDU.Width / 2, labelSDIO.Location.Y);
                DeleteDDU.Location = new Point(labelDDU.Location.X + labelDDU.Width, DeleteSDIO.Location.Y); ;

                // Left block: the Utilities heading at 5% across and 6% down the panel.
                labelUtilities.Location = new Point(panelDownload.Width / 100 * 5, panelDownload.Height / 100 * 6);
                // The first row's Y is one button height plus half a label height, so a label
                // placed one button height above it still stays inside its container.
                buttonDirectX.Location = new Point(panelDownload.Width / 100, buttonDirectX.Height + labelDirectX.Height / 2);
                labelDirectX.Location = new Point(buttonDirectX.Location.X + buttonDirectX.Width / 2 - labelDirectX.Width / 2, buttonDirectX.Location.Y - buttonDirectX.Height + 2);
                DeleteDirectX.Location = new Point(labelDirectX.Location.X + labelDirectX.Width, labelDirectX.Location.Y - labelDirectX.Height / 2);
                buttonVCRedist.Location = new Point(buttonDirectX.Location.X + buttonDirectX.Size.Width + ButtonLength, buttonDirectX.Location.Y);
                labelVCRedist.Location = new Point(buttonVCRedist.Location.X + buttonVCRedist.Width / 2 - labelVCRedist.Width / 2, labelDirectX.Location.Y);
                DeleteVCRedist.Location = new Point(labelVCRedist.Location.X + labelVCRedist.Width, DeleteDirectX.Location.Y);
                button7Zip.Location = new Point(buttonVCRedist.Location.X + buttonVCRedist.Width + ButtonLength, buttonDirectX.Location.Y);
                label7Zip.Location = new Point(button7Zip.Location.X + button7Zip.Width / 2 - label7Zip.Width / 2, labelDirectX.Location.Y);
                Delete7Zip.Location = new Point(label7Zip.Location.X + label7Zip.Width, DeleteDirectX.Location.Y);
                buttonKLiteCodec.Location = new Point(button7Zip.Location.X + button7Zip.Width + ButtonLength, buttonDirectX.Location.Y);
                labelKLiteCodec.Location = new Point(buttonKLiteCodec.Location.X + buttonKLiteCodec.Width / 2 - labelKLiteCodec.Width / 2, labelDirectX.Location.Y);
                DeleteKLiteCodec.Location = new Point(labelKLiteCodec.Location.X + labelKLiteCodec.Width, DeleteDirectX.Location.Y);
                // The two arrow buttons flank panelUtilities, and panelUtilities2 takes exactly
                // the same spot. The two utility pages therefore overlay each other, and only
                // visibility tells them apart. The left arrow is centred vertically against the
                // page height.
                SwitchLeft.Location = new Point(panelDownload.Width / 100 * 2, labelUtilities.Location.Y + labelUtilities.Height + (panelUtilities2.Height - SwitchRight.Height) / 2);
                panelUtilities.Location = new Point(SwitchLeft.Location.X + SwitchLeft.Width, labelUtilities.Location.Y + labelUtilities.Height);
                panelUtilities2.Location = new Point(panelUtilities.Location.X, panelUtilities.Location.Y);
                SwitchRight.Location = new Point(panelUtilities.Location.X + panelUtilities.Width, SwitchLeft.Location.Y);
                // Second-page buttons copy first-page coordinates. This lines them up because both
                // pages share one location.
                buttonJava.Location = new Point(buttonDirectX.Location.X, buttonDirectX.Location.Y);
                labelJava.Location = new Point(buttonJava.Location.X + buttonJava.Width / 2 - labelJava.Width / 2, labelDirectX.Location.Y);
                DeleteJava.Location = new Point(labelJava.Location.X + labelJava.Width, DeleteDirectX.Location.Y);
                buttonDirectXOffline.Location = new Point(buttonJava.Location.X + buttonJava.Width + ButtonLength, buttonJava.Location.Y);
                labelDirectXOffline.Location = new Point(buttonDirectXOffline.Location.X + buttonDirectXOffline.Width / 2 - labelDirectXOffline.Width / 2, labelJava.Location.Y);
                DeleteDirectXOffline.Location = new Point(labelDirectXOffline.Location.X + labelDirectXOffline.Width, DeleteDirectX.Location.Y);

                // The Customization heading sits one heading height below the utility pages, at
                // the same X as the Utilities heading.
                labelCustomization.Location = new Point(labelUtilities.Location.X, panelUtilities.Location.Y + panelUtilities.Height + labelCustomization.Height);
                // Adding panelUtilities.Location.X to the first row's X values lines this row up
                // under the utility buttons, whose X values are taken as offsets inside
                // panelUtilities.
                buttonClassicShell.Location = new Point(panelUtilities.Location.X + buttonDirectX.Location.X, labelCustomization.Location.Y + labelCustomization.Height + buttonClassicShell.Height + labelClassicShell.Height / 2);
                labelClassicShell.Location = new Point(buttonClassicShell.Location.X + buttonClassicShell.Width / 2 - labelClassicShell.Width / 2, buttonClassicShell.Location.Y - buttonClassicShell.Height + 2);
                DeleteClassicShell.Location = new Point(labelClassicShell.Location.X + labelClassicShell.Width, labelClassicShell.Location.Y - labelClassicShell.Height / 2);
                buttonQttabbar.Location = new Point(panelUtilities.Location.X + buttonVCRedist.Location.X, buttonClassicShell.Location.Y);
                labelQttabbar.Location = new Point(buttonQttabbar.Location.X + buttonQttabbar.Width / 2 - labelQttabbar.Width / 2, labelClassicShell.Location.Y);
                DeleteQttabbar.Location = new Point(labelQttabbar.Location.X + labelQttabbar.Width, DeleteClassicShell.Location.Y);
                buttonFastPreview.Location = new Point(panelUtilities.Location.X + button7Zip.Location.X, buttonClassicShell.Location.Y);
                labelFastPreview.Location = new Point(buttonFastPreview.Location.X + buttonFastPreview.Width / 2 - labelFastPreview.Width / 2, labelQttabbar.Location.Y);
                DeleteFastPreview.Location = new Point(labelFastPreview.Location.X + labelFastPreview.Width, DeleteClassicShell.Location.Y);
                buttonThemePatcher.Location = new Point(panelUtilities.Location.X + buttonKLiteCodec.Location.X, buttonClassicShell.Location.Y);
                labelThemePatcher.Location = new Point(buttonThemePatcher.Location.X + buttonThemePatcher.Width / 2 - labelThemePatcher.Width / 2, labelFastPreview.Location.Y);
                DeleteThemePatcher.Location = new Point(labelThemePatcher.Location.X + labelThemePatcher.Width, DeleteClassicShell.Location.Y);

                // The Launchers heading sits two button heights below the top right row. Its
                // buttons start the same way as that row, from the form's half width.
                labelLaunchers.Location = new Point(Width / 2 + labelLaunchers.Width + ButtonLength / 2, buttonSDIO.Location.Y + buttonSDIO.Height * 2);
                buttonSteam.Location = new Point((Width / 2) + buttonSteam.Width + (labelSteam.Width / 2), labelLaunchers.Location.Y + labelLaunchers.Height + buttonSteam.Height + labelSteam.Height / 2);
                labelSteam.Location = new Point(buttonSteam.Location.X + buttonSteam.Width / 2 - labelSteam.Width / 2, buttonSteam.Location.Y - buttonSteam.Height + 2);
                DeleteSteam.Location = new Point(labelSteam.Location.X + labelSteam.Width, labelSteam.Location.Y - labelSteam.Height / 2); ;
                buttonEpic.Location = new Point(buttonSteam.Location.X + buttonSteam.Width + ButtonLength, buttonSteam.Location.Y);
                labelEpic.Location = new Point(buttonEpic.Location.X + buttonEpic.Width / 2 - labelEpic.Width / 2, labelSteam.Location.Y);
                DeleteEpic.Location = new Point(labelEpic.Location.X + labelEpic.Width, DeleteSteam.Location.Y);
                buttonUbisoft.Location = new Point(buttonEpic.Location.X + buttonEpic.Width + ButtonLength, buttonSteam.Location.Y);
                labelUbisoft.Location = new Point(buttonUbisoft.Location.X + buttonUbisoft.Width / 2 - labelUbisoft.Width / 2, labelSteam.Location.Y);
                DeleteUbisoft.Location = new Point(labelUbisoft.Location.X + labelUbisoft.Width, DeleteSteam.Location.Y);

                // The Miscellaneous heading sits two button heights below the launchers, and its
                // three buttons reuse the launcher columns' X values.
                labelMiscellaneous.Location = new Point(labelLaunchers.Location.X, buttonSteam.Location.Y + buttonSteam.Height * 2);
                buttonDiscord.Location = new Point(buttonSteam.Location.X, labelMiscellaneous.Location.Y + labelMiscellaneous.Height + buttonDiscord.Height + labelDiscord.Height / 2);
                labelDiscord.Location = new Point(buttonDiscord.Location.X + buttonDiscord.Width / 2 - labelDiscord.Width / 2, buttonDiscord.Location.Y - buttonDiscord.Height + 2);
                DeleteDiscord.Location = new Point(labelDiscord.Location.X + labelDiscord.Width, labelDiscord.Location.Y - labelDiscord.Height / 2);
                buttonVirtualBox.Location = new Point(buttonEpic.Location.X, buttonDiscord.Location.Y);
                labelVirtualBox.Location = new Point(buttonVirtualBox.Location.X + buttonVirtualBox.Width / 2 - labelVirtualBox.Width / 2, labelDiscord.Location.Y);
                DeleteVirtualBox.Location = new Point(labelVirtualBox.Location.X + labelVirtualBox.Width, DeleteDiscord.Location.Y);
                buttonSandboxie.Location = new Point(buttonUbisoft.Location.X, buttonDiscord.Location.Y);
                labelSandboxie.Location = new Point(buttonSandboxie.Location.X + buttonSandboxie.Width / 2 - labelSandboxie.Width / 2, labelDiscord.Location.Y);
                DeleteSandboxie.Location = new Point(labelSandboxie.Location.X + labelSandboxie.Width, DeleteDiscord.Location.Y);

                // The tool panel is pinned to the bottom with a 1-pixel gap. The autostart toggle
                // sits at 5% across, using integer division, and 13% down, computed in floating
                // point.
                panelTools.Location = new Point(0, panelDownload.Height - panelTools.Height - 1);
                toggleAutoStart.Location = new Point(panelTools.Width / 100 * 5, Convert.ToInt32((panelTools.Height / 100.0) * 13));
                labelAutoStart.Location = new Point(toggleAutoStart.Location.X + toggleAutoStart.Width, toggleAutoStart.Location.Y - 2);
            };

            // Download-or-start handler for a program kept as an extracted folder. The button and
            // its delete icon are both disabled while anything is awaited, so neither can be
            // clicked mid-run, and both are re-enabled at the end whatever happened inside the
            // try.
            buttonSDIO.Click += async (s, e) =>
            {
                buttonSDIO.Enabled = false;
                DeleteSDIO.Enabled = false;
                // When DownloadPath returns false, nothing else happens apart from re-enabling the
                // buttons.
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    // Whether the program is present depends on the extracted folder, not the zip.
                    // If the folder exists, the click starts the program instead of downloading.
                    if (Directory.Exists(NameGet.GetInstance.GetFolderSDIO))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathSDIO); // При удачном обновлении открыть
                    }
                    else
                    {
                        // The site check runs only when the general connection check passed. A
                        // false result from either skips the download, but the cleanup call after
                        // the branch still runs.
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.SDIO, "SDIO");
                        if (connection)
                        {
                            Notification.Show(Lang.GetInstance.StartDow);
                            // The version is scraped from the site's changelog. An empty match
                            // means the page did not fit the pattern, so an error is shown and
                            // nothing is downloaded.
                            string versionSDIO = await Get.GetInstance.RegexMatch(Links.GetInstance.SDIO + "changelog.txt", "Version\\s(.*?)\\s"); // 1.11.1.0
                            if (versionSDIO == "") 
                            {
                                Notification.Show(Lang.GetInstance.Error("SDIO"));
                            }
                            else 
                            {
                                try
                                {
                                    // The archive name is built from the scraped version: a fixed
                                    // prefix, the version, then .zip, appended to the base link.
                                    // The zip is then extracted with an empty suffix.
                                    await Downloads.GetInstance.Start(Links.GetInstance.SDIO + "SDIO_" + versionSDIO + ".zip", NameGet.GetInstance.GetPathSDIOZip);
                                    await Zip.GetInstance.Extract(NameGet.GetInstance.GetPathSDIOZip, "");
                                    // The old build is deleted only after the download and
                                    // extraction finished without throwing, so a failure leaves
                                    // the previous build in place.
                                    Updates.GetInstance.DeleteDirectoryOld(NameGet.GetInstance.GetFolderSDIO); // Удаление старой сборки
                                    // The program starts automatically only after a first
                                    // download, not an update, and only while the autostart toggle
                                    // is on.
                                    if (!Updates.GetInstance.UpdateSDIO && toggleAutoStart.Checked) 
                                    {
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathSDIO); // Запуск при конечной загрузке
                                    }
                                    // Clearing the pending-update flag and the latest version
                                    // stops the label from offering a right-click update and
                                    // removes the latest version from its hover text.
                                    Updates.GetInstance.UpdateSDIO = false;
                                    Updates.GetInstance.VersionSDIO = "";
                                    // The caption switches to Start and the delete icon appears,
                                    // so the next click starts the program.
                                    buttonSDIO.Text = Lang.GetInstance.Start;
                                    DeleteSDIO.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    // Any failure during download, extraction or cleanup lands
                                    // here. Error.Internet removes the partial zip, then chooses
                                    // between a notification and the full error window.
                                    Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPathSDIOZip);
                                }
                            }
                        }
                        // Reached after every attempt that got past the presence check, whether it
                        // stopped at the connection check, the version lookup or the download, or
                        // succeeded.
                        Updates.GetInstance.ErrorUpdateDirectory(NameGet.GetInstance.GetFolderSDIO);
                    }
                }
                buttonSDIO.Enabled = true;
                DeleteSDIO.Enabled = true;
            };
            DeleteSDIO.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteSDIO, Lang.GetInstance.RemoveProgram, "", ""); };
            DeleteSDIO.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // The folder is left whole while the program runs. The update flag and version are
            // cleared even when the delete was refused.
            DeleteSDIO.Click += (s, e) =>
            {
                ButtonControl.GetInstance.DirectoryDelete(buttonSDIO, DeleteSDIO, NameGet.GetInstance.GetFolderSDIO, NameGet.GetInstance.GetPathSDIO);
                Updates.GetInstance.UpdateSDIO = false;
                Updates.GetInstance.VersionSDIO = "";
            };

            // Same shape as the folder-based handler, but the program is a single file fetched by
            // posting form fields.
            buttonNVCleanstall.Click += async (s, e) =>
            {
                buttonNVCleanstall.Enabled = false;
                DeleteNVCleanstall.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathNVCleanstall))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathNVCleanstall);
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.NVCleanstall, "NVCleanstall");
                        if (connection)
                        {
                            Notification.Show(Lang.GetInstance.StartDow);
                            // FormUrl returns the page's form fields as key-value pairs. Fewer
                            // than two is taken as a failed lookup, and only an error is shown.
                            var keyValues = await Get.GetInstance.FormUrl(Links.GetInstance.NVCleanstall);
                            if (keyValues.Length < 2)
                            {
                                Notification.Show(Lang.GetInstance.Error("NVCleanstall"));
                            }
                            else
                            {
                                try
                                {
                                    // The scraped fields are posted back to the same link, and the
                                    // response is saved as the program file.
                                    await Downloads.GetInstance.StartPost(Links.GetInstance.NVCleanstall, NameGet.GetInstance.GetPathNVCleanstall, keyValues);
                                    // The old file is removed only after the post download
                                    // finished without throwing.
                                    Updates.GetInstance.DeleteFileOld(NameGet.GetInstance.GetPathNVCleanstall); // Удаление старой сборки
                                    if (!Updates.GetInstance.UpdateNVCleanstall && toggleAutoStart.Checked)
                                    {
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathNVCleanstall); // Запуск при конечной загрузке
                                    }
                                    Updates.GetInstance.UpdateNVCleanstall = false;
                                    Updates.GetInstance.VersionNVCleanstall = "";
                                    buttonNVCleanstall.Text = Lang.GetInstance.Start;
                                    DeleteNVCleanstall.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPathNVCleanstall);
                                }
                            }
                        }
                        // File-based counterpart of the cleanup call, reached on every attempt
                        // past the presence check.
                        Updates.GetInstance.ErrorUpdateFile(NameGet.GetInstance.GetPathNVCleanstall);
                    }
                }
                buttonNVCleanstall.Enabled = true;
                DeleteNVCleanstall.Enabled = true;
            };
            DeleteNVCleanstall.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteNVCleanstall, Lang.GetInstance.RemoveProgram, "", ""); };
            DeleteNVCleanstall.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteNVCleanstall.Click += (s, e) =>
            {
                // A file still in use is kept by ButtonControl, yet the update state below is
                // cleared either way.
                ButtonControl.GetInstance.FileDelete(buttonNVCleanstall, DeleteNVCleanstall, NameGet.GetInstance.GetPathNVCleanstall);
                Updates.GetInstance.UpdateNVCleanstall = false;
                Updates.GetInstance.VersionNVCleanstall = "";
            };

            // The program ships as a self-extracting file. The current version is scraped, and the
            // extractor is downloaded into the download folder, run silently, waited for and then
            // deleted.
            buttonDDU.Click += async (s, e) =>
            {
                buttonDDU.Enabled = false;
                DeleteDDU.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathDDUExe))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathDDUExe); // При удачном обновлении открыть
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.DDU, "DDU");
                        if (connection)
                        {
                            Notification.Show(Lang.GetInstance.StartDow);
                            string versionDDU = await Get.GetInstance.RegexMatch(Links.GetInstance.DDU, NameGet.GetInstance.patternDDU);
                            // Both null and empty count as a failed lookup here.
                            if (string.IsNullOrEmpty(versionDDU))
                            {
                                Notification.Show(Lang.GetInstance.Error("DDU"));
                            }
                            else
                            {
                                // Example: version v gives a file name made of the fixed prefix, v
                                // and .exe, placed inside the download folder.
                                string DduExe = "DDU v" + versionDDU + ".exe";
                                var pathDDU = RegValue.GetInstance.PathDow + "\\" + DduExe;
                                try
                                {
                                    await Downloads.GetInstance.Start("https://www.wagnardsoft.com/DDU/download/" + DduExe, pathDDU);
                                    // The extractor is run and awaited on a worker task, so
                                    // WaitForExit does not freeze the window. The extractor file
                                    // is deleted as soon as it exits.
                                    await Task.Factory.StartNew(() =>
                                    {
                                        Process.Start(new ProcessStartInfo { FileName = pathDDU, Arguments = "-y", WindowStyle = ProcessWindowStyle.Hidden }).WaitForExit();
                                        File.Delete(pathDDU);
                                    });
                                    // Settings are copied from the old folder into the new one
                                    // before the old folder is deleted, otherwise they would be
                                    // lost. Path.ChangeExtension with null strips .exe, so the new
                                    // folder has the extractor's name without its extension. The
                                    // true argument overwrites an existing settings file.
                                    if (Directory.Exists(NameGet.GetInstance.GetPathFolderDDUold)) // Выполняется при наличии старой DDU программы
                                    {
                                        File.Copy(NameGet.GetInstance.GetPathFolderDDUold + "\\settings\\Settings.xml", Path.ChangeExtension(pathDDU, null) + "\\settings\\Settings.xml", true);  // Перезаписываем настройки
                                    }
                                    Updates.GetInstance.DeleteDirectoryOld(NameGet.GetInstance.GetPathFolderDDUold); // Удаление старой сборки
                                    if (!Updates.GetInstance.UpdateDDU && toggleAutoStart.Checked)
                                    {
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathDDUExe); // Запуск при конечной загрузке
                                    }
                                    Updates.GetInstance.UpdateDDU = false;
                                    Updates.GetInstance.VersionDDU = "";
                                    buttonDDU.Text = Lang.GetInstance.Start;
                                    DeleteDDU.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    // The extractor path is passed so a partly written file is
                                    // removed.
                                    Error.GetInstance.Internet(exc, pathDDU);
                                }
                            }
                        }
                        // Cleanup for the folder the new build is expected in, reached on every
                        // attempt past the presence check.
                        Updates.GetInstance.ErrorUpdateDirectory(NameGet.GetInstance.GetPathFolderDDU);
                    }
                }
                buttonDDU.Enabled = true;
                DeleteDDU.Enabled = true;
            };
            DeleteDDU.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteDDU, Lang.GetInstance.RemoveProgram, "", ""); };
            DeleteDDU.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Folder delete, refused while the program's exe runs; the update state is cleared
            // either way.
            DeleteDDU.Click += (s, e) =>
            {
                ButtonControl.GetInstance.DirectoryDelete(buttonDDU, DeleteDDU, NameGet.GetInstance.GetPathFolderDDU, NameGet.GetInstance.GetPathDDUExe);
                Updates.GetInstance.UpdateDDU = false;
                Updates.GetInstance.VersionDDU = "";
            };

            // Simple handler: the delete icon's visibility serves as the downloaded marker instead
            // of a file check. StartClassic does the whole download and reports success as a bool.
            // On true the button becomes Start and the delete icon appears; on false nothing
            // changes.
            buttonDirectX.Click += async (s, e) =>
            {
                buttonDirectX.Enabled = false;
                DeleteDirectX.Enabled = false;
                if (DeleteDirectX.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathDirectX); else
                { if (await Downloads.GetInstance.StartClassic("https://download.microsoft.com/download/1/7/1/1718CCC4-6315-4D8E-9543-8E28A4E18C4C/dxwebsetup.exe", NameGet.GetInstance.GetPathDirectX)) { buttonDirectX.Text = Lang.GetInstance.Start; DeleteDirectX.Visible = true; } }
                buttonDirectX.Enabled = true;
                DeleteDirectX.Enabled = true;
            };
            DeleteDirectX.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteDirectX, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteDirectX.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Removes the single installer file. A file in use is kept, and the user is told.
            DeleteDirectX.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonDirectX, DeleteDirectX, NameGet.GetInstance.GetPathDirectX); };

            // Like the other file handlers, except that StartSelected suppresses both the start
            // notification and autostart while a batch download runs, so a batch gives no
            // per-program notice or launch.
            buttonVCRedist.Click += async (s, e) =>
            {
                buttonVCRedist.Enabled = false;
                DeleteVCRedist.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathVCRedist))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathVCRedist); // При удачном обновлении открыть
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.VCRedist, "VCRedist");
                        if (connection)
                        {
                            if (!Downloads.GetInstance.StartSelected) 
                            { 
                                Notification.Show(Lang.GetInstance.StartDow); 
                            }
                            var keyValues = await Get.GetInstance.FormUrl(Links.GetInstance.VCRedist);
                            if (keyValues.Length < 2)
                            {
                                Notification.Show(Lang.GetInstance.Error("VCRedist"));
                            }
                            else
                            {
                                try 
                                {
                                    await Downloads.GetInstance.StartPost(Links.GetInstance.VCRedist, NameGet.GetInstance.GetPathVCRedistZip, keyValues);
                                    // The archive is extracted with a suffix made of a space and
                                    // the looked-up version, passed as Zip.Extract's second
                                    // argument.
                                    await Zip.GetInstance.Extract(NameGet.GetInstance.GetPathVCRedistZip, " " +  await Get.GetInstance.VersionVcRedist());
                                    // Removes the old build's folder only after a successful
                                    // extraction.
                                    Updates.GetInstance.DeleteDirectoryOld(NameGet.GetInstance.FolderVCRedistold); // Удаление старой сборки
                                    if (!Downloads.GetInstance.StartSelected && !Updates.GetInstance.UpdateVCRedist && toggleAutoStart.Checked) 
                                    { 
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathVCRedist); // Запуск при конечной загрузке
                                    }
                                    Updates.GetInstance.UpdateVCRedist = false;
                                    Updates.GetInstance.VersionVCRedist = "";
                                    buttonVCRedist.Text = Lang.GetInstance.Start;
                                    DeleteVCRedist.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPathVCRedistZip);
                                }
                            }
                        }
                        // Cleanup for the extracted folder, reached on every attempt past the
                        // presence check.
                        Updates.GetInstance.ErrorUpdateDirectory(NameGet.GetInstance.FolderVCRedist);
                    }
                }
                buttonVCRedist.Enabled = true;
                DeleteVCRedist.Enabled = true;
            };
            DeleteVCRedist.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteVCRedist, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteVCRedist.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteVCRedist.Click += (s, e) =>
            {
                // Folder delete, checked against the installer inside that folder so it is refused
                // while the installer runs.
                ButtonControl.GetInstance.DirectoryDelete(buttonVCRedist, DeleteVCRedist, NameGet.GetInstance.FolderVCRedist, NameGet.GetInstance.GetPathVCRedist);
                Updates.GetInstance.UpdateVCRedist = false;
                Updates.GetInstance.VersionVCRedist = "";
            };

            // Same flow as the other file handlers; the download link is scraped from the page.
            button7Zip.Click += async (s, e) =>
            {
                button7Zip.Enabled = false;
                Delete7Zip.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPath7Zip))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPath7Zip); // При удачном обновлении открыть
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance._7Zip, "7-Zip");
                        if (connection)
                        {
                            if (!Downloads.GetInstance.StartSelected) 
                            { 
                                Notification.Show(Lang.GetInstance.StartDow); 
                            }
                            // The pattern picks the x64 or x86 link from
                            // Environment.Is64BitProcess, the bitness of this process, so a 32-bit
                            // build on 64-bit Windows gets the x86 file. An empty match shows an
                            // error.
                            string link7Zip = await Get.GetInstance.RegexMatch(Links.GetInstance._7Zip, "href=.(.*?).>Download.*\\s.*\\s.*" + (Environment.Is64BitProcess ? "x64" : "x86"));
                            if (link7Zip == "")
                            {
                                Notification.Show(Lang.GetInstance.Error("7-Zip"));
                            }
                            else
                            {
                                try
                                {
                                    // The scraped link is relative and is joined to the base link
                                    // with a slash.
                                    await Downloads.GetInstance.Start(Links.GetInstance._7Zip + "/" + link7Zip, NameGet.GetInstance.GetPath7Zip);
                                    Updates.GetInstance.DeleteFileOld(NameGet.GetInstance.GetPath7Zip); // Удаление старой сборки 7-Zip
                                    if (!Downloads.GetInstance.StartSelected && !Updates.GetInstance.Update_7Zip && toggleAutoStart.Checked) 
                                    { 
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPath7Zip); // Запуск при конечной загрузке
                                    }
                                    Updates.GetInstance.Update_7Zip = false;
                                    Updates.GetInstance.Version_7Zip = "";
                                    button7Zip.Text = Lang.GetInstance.Start;
                                    Delete7Zip.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPath7Zip);
                                }
                            }
                        }
                        Updates.GetInstance.ErrorUpdateFile(NameGet.GetInstance.GetPath7Zip);
                    }
                }
                button7Zip.Enabled = true;
                Delete7Zip.Enabled = true;
            };
            Delete7Zip.MouseEnter += (s, e) => { Description.GetInstance.Show(Delete7Zip, Lang.GetInstance.RemoveInstaller, "", ""); };
            Delete7Zip.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            Delete7Zip.Click += (s, e) =>
            {
                ButtonControl.GetInstance.FileDelete(button7Zip, Delete7Zip, NameGet.GetInstance.GetPath7Zip);
                Updates.GetInstance.Update_7Zip = false;
                Updates.GetInstance.Version_7Zip = "";
            };

            // StartRegex takes a page and a pattern, downloads in one call and returns whether it
            // succeeded. Only on success is the old file removed and the update state cleared;
            // otherwise the file cleanup runs.
            buttonKLiteCodec.Click += async (s, e) =>
            {
                buttonKLiteCodec.Enabled = false;
                DeleteKLiteCodec.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathKLiteCodec)) 
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathKLiteCodec); // При удачном обновлении открыть
                    }
                    else
                    {
                        if (await Downloads.GetInstance.StartRegex(Links.GetInstance.KLiteCodec, NameGet.GetInstance.GetPathKLiteCodec, "<td>HTTPS</td><td>.* href=\"(.*?)\">Server 1"))
                        {
                            Updates.GetInstance.DeleteFileOld(NameGet.GetInstance.GetPathKLiteCodec); // Удаление старой сборки
                            Updates.GetInstance.UpdateKLiteCodec = false;
                            Updates.GetInstance.VersionKLiteCodec = "";
                            buttonKLiteCodec.Text = Lang.GetInstance.Start;
                            DeleteKLiteCodec.Visible = true;
                        }
                        else
                        {
                            Updates.GetInstance.ErrorUpdateFile(NameGet.GetInstance.GetPathKLiteCodec);
                        }
                    }
                }
                buttonKLiteCodec.Enabled = true;
                DeleteKLiteCodec.Enabled = true;
            };
            DeleteKLiteCodec.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteKLiteCodec, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteKLiteCodec.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteKLiteCodec.Click += (s, e) =>
            {
                ButtonControl.GetInstance.FileDelete(buttonKLiteCodec, DeleteKLiteCodec, NameGet.GetInstance.GetPathKLiteCodec);
                Updates.GetInstance.UpdateKLiteCodec = false;
                Updates.GetInstance.VersionKLiteCodec = "";
            };

            // The arrow buttons swap the two utility pages. The arrow for the page in view is
            // greyed with HideSwitch, and the other is made transparent.
            SwitchRight.BackgroundImage = Bitmaps.Resize(Resources.Right);
            SwitchRight.Click += (s, e) =>
            {
                panelUtilities.Visible = false;
                panelUtilities2.Visible = true;
                Sugar.ColorSwitch(SwitchRight, Colors.GetInstance.HideSwitch);
                Sugar.ColorSwitch(SwitchLeft, Color.Transparent);
            };
            // The left arrow starts greyed because the first page is the one shown at start.
            Sugar.ColorSwitch(SwitchLeft, Colors.GetInstance.HideSwitch); // По умолчанию СВИТЧ скрыт
            SwitchLeft.BackgroundImage = Bitmaps.Resize(Resources.Left);
            SwitchLeft.Click += (s, e) =>
            {
                panelUtilities2.Visible = false;
                panelUtilities.Visible = true;
                Sugar.ColorSwitch(SwitchLeft, Colors.GetInstance.HideSwitch);
                Sugar.ColorSwitch(SwitchRight, Color.Transparent);
            };

            // Same flow as the other file handlers, with the download link built from a looked-up
            // bundle id.
            buttonJava.Click += async (s, e) =>
            {
                buttonJava.Enabled = false;
                DeleteJava.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathJava))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathJava); // При удачном обновлении открыть
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.Java, "Java");
                        if (connection)
                        {
                            if (!Downloads.GetInstance.StartSelected) 
                            { 
                                Notification.Show(Lang.GetInstance.StartDow); 
                            }
                            // The bundle id comes from JavaJson; an empty result means the lookup
                            // failed, and only an error is shown.
                            string BundleId = await Get.GetInstance.JavaJson(true);
                            if (BundleId == "")
                            {
                                Notification.Show(Lang.GetInstance.Error("Java"));
                            }
                            else 
                            {
                                try
                                {
                                    await Downloads.GetInstance.Start("https://javadl.oracle.com/webapps/download/AutoDL?BundleId=" + BundleId, NameGet.GetInstance.GetPathJava);
                                    Updates.GetInstance.DeleteFileOld(NameGet.GetInstance.GetPathJava); // Удаление старой сборки
                                    if (!Downloads.GetInstance.StartSelected && !Updates.GetInstance.UpdateJava && toggleAutoStart.Checked) 
                                    { 
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathJava); // Запуск при конечной загрузке
                                    }
                                    Updates.GetInstance.UpdateJava = false;
                                    Updates.GetInstance.VersionJava = "";
                                    buttonJava.Text = Lang.GetInstance.Start;
                                    DeleteJava.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPathJava);
                                }
                            }
                        }
                        Updates.GetInstance.ErrorUpdateFile(NameGet.GetInstance.GetPathJava);
                    }
                }
                buttonJava.Enabled = true;
                DeleteJava.Enabled = true;
            };
            DeleteJava.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteJava, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteJava.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteJava.Click += (s, e) =>
            {
                ButtonControl.GetInstance.FileDelete(buttonJava, DeleteJava, NameGet.GetInstance.GetPathJava);
                Updates.GetInstance.UpdateJava = false;
                Updates.GetInstance.VersionJava = "";
            };

            // Offline package: the downloaded archive is unpacked by running it, and the delete
            // icon's visibility again marks the program as present.
            buttonDirectXOffline.Click += async (s, e) =>
            {
                buttonDirectXOffline.Enabled = false;
                DeleteDirectXOffline.Enabled = false;
                if (DeleteDirectXOffline.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathDXSETUP); else
                { if (await Downloads.GetInstance.StartClassic("https://download.microsoft.com/download/8/4/A/84A35BF1-DAFE-4AE8-82AF-AD2AE20B6B14/directx_Jun2010_redist.exe", NameGet.GetInstance.GetPathDirectXOffline, true)) 
                    {
                        await Task.Factory.StartNew(() => 
                        {
                            // The target folder is removed first, so the unpack starts from an
                            // empty folder. The archive then runs quietly into that folder, is
                            // waited for on a worker task and is deleted, leaving only the
                            // unpacked files.
                            SystemFile.GetInstance.DirectoryDelete(NameGet.GetInstance.GetPathFolderDirectX); // На всякий случай
                            // The folder path is wrapped in quotes so a path with spaces stays one
                            // argument.
                            Process.Start(NameGet.GetInstance.GetPathDirectXOffline, "/q /t:\"" + NameGet.GetInstance.GetPathFolderDirectX + "\"").WaitForExit();
                            SystemFile.GetInstance.FileDelete(NameGet.GetInstance.GetPathDirectXOffline);
                        });
                        // The program started here is the setup inside the unpacked folder, not
                        // the deleted archive.
                        if (!Downloads.GetInstance.StartSelected && toggleAutoStart.Checked) 
                        { 
                            await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathDXSETUP); // Запуск при конечной загрузке
                        }
                        buttonDirectXOffline.Text = Lang.GetInstance.Start;
                        DeleteDirectXOffline.Visible = true;
                    } 
                }
                buttonDirectXOffline.Enabled = true;
                DeleteDirectXOffline.Enabled = true;
            };
            DeleteDirectXOffline.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteDirectXOffline, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteDirectXOffline.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Deleting removes the unpacked folder, which is refused while its setup runs.
            DeleteDirectXOffline.Click += (s, e) => { ButtonControl.GetInstance.DirectoryDelete(buttonDirectXOffline, DeleteDirectXOffline, NameGet.GetInstance.GetPathFolderDirectX, NameGet.GetInstance.GetPathDXSETUP); };
            
            // Fixed-release installers fetched from a hosting page. StartRegex gets the page with
            // the shared pattern, and success flips the button to Start.
            buttonClassicShell.Click += async (s, e) =>
            {
                buttonClassicShell.Enabled = false;
                DeleteClassicShell.Enabled = false;
                if (DeleteClassicShell.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathClassicShell); else
                { if (await Downloads.GetInstance.StartRegex(Links.GetInstance.Upload + "/12996208/ClassicShellSetup_4_3_1-ru.exe.html", NameGet.GetInstance.GetPathClassicShell, NameGet.GetInstance.patternUpload)) { buttonClassicShell.Text = Lang.GetInstance.Start; DeleteClassicShell.Visible = true; } }
                buttonClassicShell.Enabled = true;
                DeleteClassicShell.Enabled = true;
            };
            DeleteClassicShell.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteClassicShell, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteClassicShell.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteClassicShell.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonClassicShell, DeleteClassicShell, NameGet.GetInstance.GetPathClassicShell); };

            buttonQttabbar.Click += async (s, e) =>
            {
                buttonQttabbar.Enabled = false;
                DeleteQttabbar.Enabled = false;
                if (DeleteQttabbar.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathQttabbar); else
                { if (await Downloads.GetInstance.StartRegex(Links.GetInstance.Upload + "/12995950/qttabbar-v1.5.0.0b2.msi.html", NameGet.GetInstance.GetPathQttabbar, NameGet.GetInstance.patternUpload)) { buttonQttabbar.Text = Lang.GetInstance.Start; DeleteQttabbar.Visible = true; } }
                buttonQttabbar.Enabled = true;
                DeleteQttabbar.Enabled = true;
            };
            DeleteQttabbar.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteQttabbar, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteQttabbar.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteQttabbar.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonQttabbar, DeleteQttabbar, NameGet.GetInstance.GetPathQttabbar); };

            buttonFastPreview.Click += async (s, e) =>
            {
                buttonFastPreview.Enabled = false;
                DeleteFastPreview.Enabled = false;
                // The file name picks the 64-bit build by inserting a suffix when this process is
                // 64-bit.
                if (DeleteFastPreview.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathFastPreview); else
                { if (await Downloads.GetInstance.StartClassic("https://tn123.org/fastpreview/FastPreview-x86" + (Environment.Is64BitProcess ? "_64" : "") + "-4.1.exe", NameGet.GetInstance.GetPathFastPreview)) { buttonFastPreview.Text = Lang.GetInstance.Start; DeleteFastPreview.Visible = true; } }
                buttonFastPreview.Enabled = true;
                DeleteFastPreview.Enabled = true;
            };
            DeleteFastPreview.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteFastPreview, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteFastPreview.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteFastPreview.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonFastPreview, DeleteFastPreview, NameGet.GetInstance.GetPathFastPreview); };

            buttonThemePatcher.Click += async (s, e) =>
            {
                buttonThemePatcher.Enabled = false;
                DeleteThemePatcher.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathThemePatcher))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathThemePatcher); // При удачном обновлении открыть
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.ThemePatcher, "UXTheme");
                        if (connection)
                        {
                            if (!Downloads.GetInstance.StartSelected) { Notification.Show(Lang.GetInstance.StartDow); }
                            try
                            {
                                var keyValues = new KeyValuePair<string, string>[]
                                {
                                    new KeyValuePair<string, string>("Uxtheme", "UltraUXThemePatcher"),
                                    new KeyValuePair<string, string>("id", "Uxtheme"),
                                };
                                await Downloads.GetInstance.StartPost(Links.GetInstance.ThemePatcher, NameGet.GetInstance.GetPathThemePatcher, keyValues);
                                Updates.GetInstance.DeleteFileOld(NameGet.GetInstance.GetPathThemePatcher); // Удаление старой сборки
                                if (!Downloads.GetInstance.StartSelected && !Updates.GetInstance.UpdateThemePatcher && toggleAutoStart.Checked) { await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathThemePatcher); } // Запуск при конечной загрузке
                                Updates.GetInstance.UpdateThemePatcher = false;
                                Updates.GetInstance.VersionThemePatcher = "";
                                buttonThemePatcher.Text = Lang.GetInstance.Start;
                                DeleteThemePatcher.Visible = true;
                            }
                            catch (Exception exc)
                            {
                                Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPathThemePatcher);
                            }
                        }
                        Updates.GetInstance.ErrorUpdateFile(NameGet.GetInstance.GetPathThemePatcher);
                    }
                }
                buttonThemePatcher.Enabled = true;
                DeleteThemePatcher.Enabled = true;
            };
            DeleteThemePatcher.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteThemePatcher, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteThemePatcher.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteThemePatcher.Click += (s, e) =>
            {
                ButtonControl.GetInstance.FileDelete(buttonThemePatcher, DeleteThemePatcher, NameGet.GetInstance.GetPathThemePatcher);
                Updates.GetInstance.UpdateThemePatcher = false;
                Updates.GetInstance.VersionThemePatcher = "";
            };

            // Direct-link installers: StartClassic downloads the fixed link and returns whether it
            // worked. The next four handlers follow the same shape.
            buttonSteam.Click += async (s, e) =>
            {
                buttonSteam.Enabled = false;
                DeleteSteam.Enabled = false;
                if (DeleteSteam.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathSteam); else
                {if (await Downloads.GetInstance.StartClassic("https://steamcdn-a.akamaihd.net/client/installer/SteamSetup.exe", NameGet.GetInstance.GetPathSteam)) { buttonSteam.Text = Lang.GetInstance.Start; DeleteSteam.Visible = true; } }
                buttonSteam.Enabled = true;
                DeleteSteam.Enabled = true;
            };
            DeleteSteam.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteSteam, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteSteam.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteSteam.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonSteam, DeleteSteam, NameGet.GetInstance.GetPathSteam); };

            buttonEpic.Click += async (s, e) =>
            {
                buttonEpic.Enabled = false;
                DeleteEpic.Enabled = false;
                if (DeleteEpic.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathEpic); else
                {if (await Downloads.GetInstance.StartClassic("https://launcher-public-service-prod06.ol.epicgames.com/launcher/api/installer/download/EpicGamesLauncherInstaller.msi", NameGet.GetInstance.GetPathEpic)) { buttonEpic.Text = Lang.GetInstance.Start; DeleteEpic.Visible = true; } }
                buttonEpic.Enabled = true;
                DeleteEpic.Enabled = true;
            };
            DeleteEpic.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteEpic, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteEpic.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteEpic.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonEpic, DeleteEpic, NameGet.GetInstance.GetPathEpic); };

            buttonUbisoft.Click += async (s, e) =>
            {
                buttonUbisoft.Enabled = false;
                DeleteUbisoft.Enabled = false;
                if (DeleteUbisoft.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathUbisoft); else
                {if (await Downloads.GetInstance.StartClassic("http://ubi.li/4vxt9", NameGet.GetInstance.GetPathUbisoft)) { buttonUbisoft.Text = Lang.GetInstance.Start; DeleteUbisoft.Visible = true; } }
                buttonUbisoft.Enabled = true;
                DeleteUbisoft.Enabled = true;
            };
            DeleteUbisoft.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteUbisoft, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteUbisoft.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteUbisoft.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonUbisoft, DeleteUbisoft, NameGet.GetInstance.GetPathUbisoft); };

            buttonDiscord.Click += async (s, e) =>
            {
                buttonDiscord.Enabled = false;
                DeleteDiscord.Enabled = false;
                if (DeleteDiscord.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathDiscord); else
                { if (await Downloads.GetInstance.StartClassic("https://discord.com/api/download?platform=win", NameGet.GetInstance.GetPathDiscord)) { buttonDiscord.Text = Lang.GetInstance.Start; DeleteDiscord.Visible = true; } }
                buttonDiscord.Enabled = true;
                DeleteDiscord.Enabled = true;
            };
            DeleteDiscord.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteDiscord, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteDiscord.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteDiscord.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonDiscord, DeleteDiscord, NameGet.GetInstance.GetPathDiscord); };

            buttonVirtualBox.Click += async (s, e) =>
            {
                buttonVirtualBox.Enabled = false;
                DeleteVirtualBox.Enabled = false;
                if (DeleteVirtualBox.Visible) await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathVirtualBox); else
                {if (await Downloads.GetInstance.StartClassic("https://download.virtualbox.org/virtualbox/5.2.44/VirtualBox-5.2.44-139111-Win.exe", NameGet.GetInstance.GetPathVirtualBox)) { buttonVirtualBox.Text = Lang.GetInstance.Start; DeleteVirtualBox.Visible = true; } }
                buttonVirtualBox.Enabled = true;
                DeleteVirtualBox.Enabled = true;
            };
            DeleteVirtualBox.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteVirtualBox, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteVirtualBox.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteVirtualBox.Click += (s, e) => { ButtonControl.GetInstance.FileDelete(buttonVirtualBox, DeleteVirtualBox, NameGet.GetInstance.GetPathVirtualBox); };

            // Same flow as the other file handlers, with the link supplied by a release lookup.
            buttonSandboxie.Click += async (s, e) =>
            {
                buttonSandboxie.Enabled = false;
                DeleteSandboxie.Enabled = false;
                if (GlobalPaths.GetInstance.DownloadPath())
                {
                    if (File.Exists(NameGet.GetInstance.GetPathSandboxie))
                    {
                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathSandboxie); // При удачном обновлении открыть
                    }
                    else
                    {
                        bool connection = await Internet.GetInstance.Check();
                        if (connection) connection = await Internet.GetInstance.CheckSite(Links.GetInstance.Sandboxie, "Sandboxie");
                        if (connection)
                        {
                            if (!Downloads.GetInstance.StartSelected) 
                            { 
                                Notification.Show(Lang.GetInstance.StartDow); 
                            }
                            // GitHub returns a download link for the given project, with false
                            // passed as its second argument. An empty result means no link was
                            // found.
                            string UrlSandboxie = await Get.GetInstance.GitHub(Links.GetInstance.Sandboxie, false);
                            if (UrlSandboxie == "")
                            {
                                Notification.Show(Lang.GetInstance.Error("Sandboxie"));
                            }
                            else 
                            {
                                try
                                {
                                    await Downloads.GetInstance.Start(UrlSandboxie, NameGet.GetInstance.GetPathSandboxie);
                                    Updates.GetInstance.DeleteFileOld(NameGet.GetInstance.GetPathSandboxie); // Удаление старой сборки
                                    if (!Downloads.GetInstance.StartSelected && !Updates.GetInstance.UpdateSandboxie && toggleAutoStart.Checked) 
                                    { 
                                        await Downloads.GetInstance.StartProgram(NameGet.GetInstance.GetPathSandboxie); // Запуск при конечной загрузке
                                    }
                                    Updates.GetInstance.UpdateSandboxie = false;
                                    Updates.GetInstance.VersionSandboxie = "";
                                    buttonSandboxie.Text = Lang.GetInstance.Start;
                                    DeleteSandboxie.Visible = true;
                                }
                                catch (Exception exc)
                                {
                                    Error.GetInstance.Internet(exc, NameGet.GetInstance.GetPathSandboxie);
                                }
                            }
                        }
                        Updates.GetInstance.ErrorUpdateFile(NameGet.GetInstance.GetPathSandboxie);
                    }
                }
                buttonSandboxie.Enabled = true;
                DeleteSandboxie.Enabled = true;
            };
            DeleteSandboxie.MouseEnter += (s, e) => { Description.GetInstance.Show(DeleteSandboxie, Lang.GetInstance.RemoveInstaller, "", ""); };
            DeleteSandboxie.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            DeleteSandboxie.Click += (s, e) =>
            {
                ButtonControl.GetInstance.FileDelete(buttonSandboxie, DeleteSandboxie, NameGet.GetInstance.GetPathSandboxie);
                Updates.GetInstance.UpdateSandboxie = false;
                Updates.GetInstance.VersionSandboxie = "";
            };

            // A right click runs an update only while one is pending. This handler never toggles
            // the label's selection, so this program cannot be marked for the batch download
            // through its label.
            labelSDIO.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateSDIO)
                {
                    // Folder variant of the update, given the button and the extracted folder.
                    Updates.GetInstance.UpdateDirectory(buttonSDIO, NameGet.GetInstance.GetFolderSDIO);
                }
            };
            // The hover text shows the downloaded version from VersionGet and the latest one from
            // Updates. Description adds each line only when its value is non-empty.
            labelSDIO.MouseEnter += (s, e) => { Description.GetInstance.Show(labelSDIO, Lang.GetInstance.Translate("DesSDIO"), VersionGet.GetInstance.SDIO, Updates.GetInstance.VersionSDIO); };
            labelSDIO.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelNVCleanstall.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateNVCleanstall)
                {
                    // File variant of the update, given the button and the program file.
                    Updates.GetInstance.UpdateFile(buttonNVCleanstall, NameGet.GetInstance.GetPathNVCleanstall);
                }
            };
            labelNVCleanstall.MouseEnter += (s, e) => { Description.GetInstance.Show(labelNVCleanstall, Lang.GetInstance.Translate("DesNVCleanstall"), VersionGet.GetInstance.NVCleanstall, Updates.GetInstance.VersionNVCleanstall); };
            labelNVCleanstall.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelDDU.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateDDU)
                {
                    Updates.GetInstance.UpdateDirectory(buttonDDU, NameGet.GetInstance.GetPathFolderDDU);
                }
            };
            labelDDU.MouseEnter += (s, e) => { Description.GetInstance.Show(labelDDU, Lang.GetInstance.Translate("DesDDU"), VersionGet.GetInstance.DDU, Updates.GetInstance.VersionDDU); };
            labelDDU.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            // A left click flips every label on the first utility page; a right click flips every
            // label on the second. Each label flips on its own between Enable and Fore, so a mixed
            // page is inverted rather than all set. The heading then shows Enable if any label on
            // either page is selected. Example: A selected and B not; a left click leaves only B
            // selected, and the heading stays Enable.
            labelUtilities.MouseClick += (s, e) => { (e.Button == MouseButtons.Right ? listUtilities2 : listUtilities).ForEach(lab => { lab.ForeColor = lab.ForeColor == Colors.GetInstance.Enable ? Colors.GetInstance.Fore : Colors.GetInstance.Enable; }); labelUtilities.ForeColor = listUtilities.Concat(listUtilities2).Any(lab => lab.ForeColor == Colors.GetInstance.Enable) ? Colors.GetInstance.Enable : Colors.GetInstance.Fore; Description.GetInstance.Hide(); };
            // The hover text lists both pages, the second marked as reached by right click.
            labelUtilities.MouseEnter += (s, e) => { Description.GetInstance.Show(labelUtilities, Messages.GetInstance.Category(listUtilities) + Environment.NewLine + Messages.GetInstance.Category(listUtilities2) + " 2 (" + Lang.GetInstance.Translate("RMB") + ")", "", ""); };
            labelUtilities.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Labels without update support toggle their selection on any click.
            labelDirectX.Click += (s, e) => { LabelColor(labelDirectX); };
            labelDirectX.MouseEnter += (s, e) => { Description.GetInstance.Show(labelDirectX, Lang.GetInstance.Translate("DesDirectX"), VersionGet.GetInstance.DirectX, ""); };
            labelDirectX.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelVCRedist.MouseClick += (s, e) =>
            {
                // A pending update takes the right click and returns. Any other click, including a
                // right click with no update pending, toggles selection.
                if (Updates.GetInstance.UpdateVCRedist && e.Button == MouseButtons.Right) { Updates.GetInstance.UpdateDirectory(buttonVCRedist, NameGet.GetInstance.FolderVCRedist); return; } LabelColor(labelVCRedist);
            };
            labelVCRedist.MouseEnter += (s, e) => { Description.GetInstance.Show(labelVCRedist, Lang.GetInstance.Translate("DesVCRedist"), VersionGet.GetInstance.VCRedist, Updates.GetInstance.VersionVCRedist); };
            labelVCRedist.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            label7Zip.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.Update_7Zip)
                {
                    Updates.GetInstance.UpdateFile(button7Zip, NameGet.GetInstance.GetPath7Zip);
                    return;
                }
                LabelColor(label7Zip);
            };
            label7Zip.MouseEnter += (s, e) => { Description.GetInstance.Show(label7Zip, Lang.GetInstance.Translate("Des7Zip"), VersionGet.GetInstance.Zip7, Updates.GetInstance.Version_7Zip); };
            label7Zip.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelKLiteCodec.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateKLiteCodec)
                {
                    Updates.GetInstance.UpdateFile(buttonKLiteCodec, NameGet.GetInstance.GetPathKLiteCodec);
                    return;
                }
                LabelColor(labelKLiteCodec);
            };
            labelKLiteCodec.MouseEnter += (s, e) => { Description.GetInstance.Show(labelKLiteCodec, Lang.GetInstance.Translate("DesKLiteCodec"), VersionGet.GetInstance.KLiteCodec, Updates.GetInstance.VersionKLiteCodec); };
            labelKLiteCodec.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelJava.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateJava)
                {
                    Updates.GetInstance.UpdateFile(buttonJava, NameGet.GetInstance.GetPathJava);
                    return;
                }
                LabelColor(labelJava);
            };
            labelJava.MouseEnter += (s, e) => { Description.GetInstance.Show(labelJava, Lang.GetInstance.Translate("DesJava"), VersionGet.GetInstance.Java, Updates.GetInstance.VersionJava); };
            labelJava.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelDirectXOffline.Click += (s, e) => { LabelColor(labelDirectXOffline); };
            labelDirectXOffline.MouseEnter += (s, e) => { Description.GetInstance.Show(labelDirectXOffline, Lang.GetInstance.Translate("DesDirectX"), VersionGet.GetInstance.DirectXOffline, ""); };
            labelDirectXOffline.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Category headings select or clear all their labels through LabelColorAll, then hide
            // the hover text.
            labelCustomization.Click += (s, e) => { LabelColorAll(labelCustomization, listCustomization); Description.GetInstance.Hide(); };
            labelCustomization.MouseEnter += (s, e) => { Description.GetInstance.Show(labelCustomization, Messages.GetInstance.LabelAll(labelCustomization), "", ""); };
            labelCustomization.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelClassicShell.Click += (s, e) => { LabelColor(labelClassicShell); };
            // A fixed version is appended to the hover text, matching the single release its
            // download link points to.
            labelClassicShell.MouseEnter += (s, e) => { Description.GetInstance.Show(labelClassicShell, Lang.GetInstance.Translate("DesClassicShell") + " (4.3.1.0)", "", ""); };
            labelClassicShell.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelQttabbar.Click += (s, e) => { LabelColor(labelQttabbar); };
            labelQttabbar.MouseEnter += (s, e) => { Description.GetInstance.Show(labelQttabbar, Lang.GetInstance.Translate("DesQttabbar") + " (1.5.0.0b2)", "", ""); };
            labelQttabbar.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelFastPreview.Click += (s, e) => { LabelColor(labelFastPreview); };
            labelFastPreview.MouseEnter += (s, e) => { Description.GetInstance.Show(labelFastPreview, Lang.GetInstance.Translate("DesFastPreview") + " (4.1.0)", "", ""); };
            labelFastPreview.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelThemePatcher.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateThemePatcher)
                {
                    Updates.GetInstance.UpdateFile(buttonThemePatcher, NameGet.GetInstance.GetPathThemePatcher);
                    return;
                }
                LabelColor(labelThemePatcher);
            };
            labelThemePatcher.MouseEnter += (s, e) => { Description.GetInstance.Show(labelThemePatcher, Lang.GetInstance.Translate("DesUXTheme"), VersionGet.GetInstance.ThemePatcher, Updates.GetInstance.VersionThemePatcher); };
            labelThemePatcher.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelLaunchers.Click += (s, e) => { LabelColorAll(labelLaunchers, listLaunchers); Description.GetInstance.Hide(); };
            labelLaunchers.MouseEnter += (s, e) => { Description.GetInstance.Show(labelLaunchers, Messages.GetInstance.LabelAll(labelLaunchers), "", ""); };
            labelLaunchers.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelSteam.Click += (s, e) => { LabelColor(labelSteam); };
            labelSteam.MouseEnter += (s, e) => { Description.GetInstance.Show(labelSteam, Lang.GetInstance.DescriptionLaunchers, VersionGet.GetInstance.Steam, ""); };
            labelSteam.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelEpic.Click += (s, e) => { LabelColor(labelEpic); };
            labelEpic.MouseEnter += (s, e) => { Description.GetInstance.Show(labelEpic, Lang.GetInstance.DescriptionLaunchers, VersionGet.GetInstance.Epic, ""); };
            labelEpic.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelUbisoft.Click += (s, e) => { LabelColor(labelUbisoft); };
            labelUbisoft.MouseEnter += (s, e) => { Description.GetInstance.Show(labelUbisoft, Lang.GetInstance.DescriptionLaunchers, VersionGet.GetInstance.Ubisoft, ""); };
            labelUbisoft.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            labelMiscellaneous.Click += (s, e) => { LabelColorAll(labelMiscellaneous, listMiscellaneous); Description.GetInstance.Hide(); };
            labelMiscellaneous.MouseEnter += (s, e) => { Description.GetInstance.Show(labelMiscellaneous, Messages.GetInstance.LabelAll(labelMiscellaneous), "", ""); };
            labelMiscellaneous.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelDiscord.Click += (s, e) => { LabelColor(labelDiscord); };
            labelDiscord.MouseEnter += (s, e) => { Description.GetInstance.Show(labelDiscord, Lang.GetInstance.Translate("DesDiscord"), VersionGet.GetInstance.Discord, ""); };
            labelDiscord.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelVirtualBox.Click += (s, e) => { LabelColor(labelVirtualBox); };
            labelVirtualBox.MouseEnter += (s, e) => { Description.GetInstance.Show(labelVirtualBox, Lang.GetInstance.Translate("DesVirtualBox") + " (5.2.44-139111)", "", ""); };
            labelVirtualBox.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            labelSandboxie.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Right && Updates.GetInstance.UpdateSandboxie)
                {
                    Updates.GetInstance.UpdateFile(buttonSandboxie, NameGet.GetInstance.GetPathSandboxie);
                    return;
                }
                LabelColor(labelSandboxie);
            };
            labelSandboxie.MouseEnter += (s, e) => { Description.GetInstance.Show(labelSandboxie, Lang.GetInstance.Translate("DesSandboxie"), VersionGet.GetInstance.Sandboxie, Updates.GetInstance.VersionSandboxie); };
            labelSandboxie.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            // Outline around the tool panel. It starts one pixel to the left, so its left edge
            // falls outside.
            panelTools.Paint += (s, e) => { e.Graphics.DrawRectangle(PenOutline, -1, 0, panelTools.Width, panelTools.Height); };
            // The autostart choice is written to the registry on every click.
            toggleAutoStart.Click += (s, e) => { RegValue.GetInstance.AutoStart = toggleAutoStart.Checked; };
            // Clicking the caption forwards to the toggle's ClickMouse, and hovering it mirrors
            // the hover state on the toggle.
            labelAutoStart.Click += (s, e) => { toggleAutoStart.ClickMouse(); };
            labelAutoStart.MouseEnter += (s, e) => { toggleAutoStart.MouseEnterLeave(true); Description.GetInstance.Show(labelAutoStart, Lang.GetInstance.Translate("DesRunAfterDow"), "", ""); };
            labelAutoStart.MouseLeave += (s, e) => { toggleAutoStart.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            // Selected labels are those whose ForeColor equals Colors Enable. WhereListButton
            // splits the matching buttons into those still captioned Download and those already
            // captioned Start, and both sets go to Downloads.Selected together with the autostart
            // choice.
            buttonSelected.Click += (s, e) =>
            {
                var labelSelected = listAllLabels.Where(x => x.ForeColor == Colors.GetInstance.Enable);
                Downloads.GetInstance.Selected(toggleAutoStart.Checked, WhereListButton(listAllButtons, labelSelected, Lang.GetInstance.Download), WhereListButton(listAllButtons, labelSelected, Lang.GetInstance.Start));
            };
            buttonAllDelete.Click += (s, e) =>
            {
                // Runs only when PathReady holds and the user confirms.
                if (GlobalPaths.GetInstance.PathReady && MessageBox.Show(Lang.GetInstance.Translate("MessageDeleteAll"), "Windows Tool", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    listAllDelete.ForEach(button => 
                    { 
                        // PerformClick raises Click only when the button can be selected, which
                        // needs visible parents. A delete button on the hidden utility page
                        // therefore has its page shown for the click and hidden again. Delete
                        // icons that are themselves hidden stay unclicked.
                        bool visible = button.Parent.Visible; 
                        if (!visible) 
                        { 
                            button.Parent.Visible = true;
                        }
                        button.PerformClick(); 
                        if (!visible) 
                        { 
                            button.Parent.Visible = false;
                        }
                    });
                }
            };
            // Re-lays out the backup panel on each invalidation. The select-all caption reads
            // Remove when every toggle is checked and Select otherwise.
            panelSave.Invalidated += (s, e) =>
            {
                RefreshColor(panelSave);
                labelAllSave.Text = (panelSave.Controls.OfType<Toggle>().All(tog => tog.Checked) ? Lang.GetInstance.Remove : Lang.GetInstance.Select) + " " + Lang.GetInstance.AllPoints;
                labelDesktop.Text = Lang.GetInstance.NameDesktop;
                labelTaskBar.Text = Lang.GetInstance.NameTaskBar;
                labelPersonalization.Text = Lang.GetInstance.NamePersonalization;
                labelAvatar.Text = Lang.GetInstance.NameAvatar;
                labelStart.Text = Lang.GetInstance.NameStart;
                labelExplorer.Text = Lang.GetInstance.NameExplorer;
                labelSystem.Text = Lang.GetInstance.NameSystem;
                // A rooted path in the caption is kept; anything else is replaced by the prompt in
                // the current language. A language change therefore updates the prompt without
                // losing a chosen path.
                labelPath.Text = Path.IsPathRooted(labelPath.Text) ? labelPath.Text : Lang.GetInstance.SelectPathSave;
                // The row is four toggles, three gaps and one label per column, those labels taken
                // as the column widths, centred in the panel. Example: toggles 40 wide and labels
                // 20 high give a gap of 60; labels 100, 80, 90 and 70 give 160 + 180 + 340 = 680,
                // so in a 760-wide panel the first toggle sits at X 40.
                var columnGap = toggleDesktop.Width + labelDesktop.Height;
                var rowWidth = toggleDesktop.Width * 4 + columnGap * 3 + labelPersonalization.Width + labelNetLimiter.Width + labelUbisoftSettings.Width + labelBattleNet.Width;
                // The select-all caption is centred and placed one caption height from the top;
                // the toggle rows start two caption heights below it.
                labelAllSave.Location = new Point((panelSave.Width - labelAllSave.Width) / 2, labelAllSave.Height);
                toggleDesktop.Location = new Point((panelSave.Width - rowWidth) / 2, labelAllSave.Location.Y + labelAllSave.Height * 2);
                labelDesktop.Location = new Point(toggleDesktop.Location.X + toggleDesktop.Width, toggleDesktop.Location.Y - 2);
                // Each LocationTogLab call places the ref toggle and label from the pair before
                // it, building a column downward.
                LocationTogLab(toggleDesktop, labelDesktop, ref toggleTaskBar, ref labelTaskBar);
                LocationTogLab(toggleTaskBar, labelTaskBar, ref togglePersonalization, ref labelPersonalization);
                LocationTogLab(togglePersonalization, labelPersonalization, ref toggleAvatar, ref labelAvatar);
                LocationTogLab(toggleAvatar, labelAvatar, ref toggleStart, ref labelStart);
                LocationTogLab(toggleStart, labelStart, ref toggleExplorer, ref labelExplorer);
                LocationTogLab(toggleExplorer, labelExplorer, ref toggleSystem, ref labelSystem);
                // The second column starts after the personalization label plus a gap, so that
                // label's width fixes the first column's width. The third and fourth columns
                // follow the same way from the labels named in the row width.
                toggleSoundPad.Location = new Point(labelPersonalization.Location.X + labelPersonalization.Width + columnGap, toggleDesktop.Location.Y);
                labelSoundPad.Location = new Point(toggleSoundPad.Location.X + toggleSoundPad.Width, toggleSoundPad.Location.Y - 2);
                LocationTogLab(toggleSoundPad, labelSoundPad, ref toggleNetLimiter, ref labelNetLimiter);
                LocationTogLab(toggleNetLimiter, labelNetLimiter, ref toggleSandboxie, ref labelSandboxieSave);
                LocationTogLab(toggleSandboxie, labelSandboxieSave, ref toggleVirtualBox, ref labelVirtualBoxSave);
                LocationTogLab(toggleVirtualBox, labelVirtualBoxSave, ref toggleDiscord, ref labelDiscordSave);
                toggleEpicGames.Location = new Point(labelNetLimiter.Location.X + labelNetLimiter.Width + columnGap, toggleDesktop.Location.Y);
                labelEpicGames.Location = new Point(toggleEpicGames.Location.X + toggleEpicGames.Width, toggleEpicGames.Location.Y - 2);
                LocationTogLab(toggleEpicGames, labelEpicGames, ref toggleEpicSettings, ref labelEpicSettings);
                LocationTogLab(toggleEpicSettings, labelEpicSettings, ref toggleUbisoftGames, ref labelUbisoftGames);
                LocationTogLab(toggleUbisoftGames, labelUbisoftGames, ref toggleUbisoftSettings, ref labelUbisoftSettings);
                toggleSteam.Location = new Point(labelUbisoftSettings.Location.X + labelUbisoftSettings.Width + columnGap, toggleDesktop.Location.Y);
                labelSteamSave.Location = new Point(toggleSteam.Location.X + toggleSteam.Width, toggleSteam.Location.Y - 2);
                LocationTogLab(toggleSteam, labelSteamSave, ref toggleBattleNet, ref labelBattleNet);
                LocationTogLab(toggleBattleNet, labelBattleNet, ref toggleOriginGames, ref labelOriginGames);
                LocationTogLab(toggleOriginGames, labelOriginGames, ref toggleOriginSettings, ref labelOriginSettings);
                // The drop zone sits at 26% across and 70% down, computed in floating point. The
                // export, import and delete buttons follow to its right, each spaced by half a
                // button width or more.
                panelPath.Location = new Point(Convert.ToInt32(panelSave.Width / 100.0 * 26), Convert.ToInt32(panelSave.Height / 100.0 * 70));
                labelPath.Location = new Point((panelPath.Width - labelPath.Width) / 2, (panelPath.Height - labelPath.Height) / 2);
                buttonExport.Location = new Point(panelPath.Location.X + panelPath.Width + buttonExport.Width / 2, panelPath.Location.Y + 10);
                buttonImport.Location = new Point((buttonExport.Location.X + buttonExport.Width) + buttonExport.Width / 2, buttonExport.Location.Y);
                buttonDeleteSaves.Location = new Point(buttonImport.Location.X + buttonImport.Width * 2, buttonExport.Location.Y);
            };
            // The caption decides the action: if it contains Select, every enabled toggle is
            // checked; otherwise all enabled toggles are cleared. Disabled toggles are left alone,
            // and then the caption flips.
            labelAllSave.Click += (s, e) => { bool value = labelAllSave.Text.Contains(Lang.GetInstance.Select); panelSave.Controls.OfType<Toggle>().Where(toggle => toggle.Enabled).ToList().ForEach(toggle => toggle.Checked = value); labelAllSave.Text = (value ? Lang.GetInstance.Remove : Lang.GetInstance.Select) + " " + Lang.GetInstance.AllPoints; };
            // The warning appears only when more than one monitor was attached at startup and
            // RegValue reports its flag. Afterwards the registry value is set to 1.
            toggleDesktop.Click += (s, e) => { if (NotOneMonitor && RegValue.GetInstance.NotOneMonitor) { MessageBox.Show(Lang.GetInstance.Translate("NotOneMonitor"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); RegValue.GetInstance.BasicKey.SetValue("NotOneMonitor", 1); } };
            labelDesktop.Click += (s, e) => { toggleDesktop.ClickMouse(); };
            // Hovering a caption mirrors the hover on its toggle, and Messages.NoSupport adds its
            // text for this label to the description.
            labelDesktop.MouseEnter += (s, e) => { toggleDesktop.MouseEnterLeave(true); Description.GetInstance.Show(labelDesktop, Lang.GetInstance.Translate("DesDesktop") + Messages.GetInstance.NoSupport(labelDesktop), "", ""); };
            labelDesktop.MouseLeave += (s, e) => { toggleDesktop.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelTaskBar.Click += (s, e) => { toggleTaskBar.ClickMouse(); };
            labelTaskBar.MouseEnter += (s, e) => { toggleTaskBar.MouseEnterLeave(true); Description.GetInstance.Show(labelTaskBar, Lang.GetInstance.Translate("DesTaskBar") + Messages.GetInstance.NoSupport(labelTaskBar), "", ""); };
            labelTaskBar.MouseLeave += (s, e) => { toggleTaskBar.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelPersonalization.Click += (s, e) => { togglePersonalization.ClickMouse(); };
            labelPersonalization.MouseEnter += (s, e) => { togglePersonalization.MouseEnterLeave(true); Description.GetInstance.Show(labelPersonalization, Lang.GetInstance.Translate("DesPersonalization") + Messages.GetInstance.NoSupport(labelPersonalization), "", ""); };
            labelPersonalization.MouseLeave += (s, e) => { togglePersonalization.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelAvatar.Click += (s, e) => { toggleAvatar.ClickMouse(); };
            labelAvatar.MouseEnter += (s, e) => { toggleAvatar.MouseEnterLeave(true); Description.GetInstance.Show(labelAvatar, Lang.GetInstance.Translate("DesAvatar") + Messages.GetInstance.NoSupport(labelAvatar), "", ""); };
            labelAvatar.MouseLeave += (s, e) => { toggleAvatar.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelStart.Click += (s, e) => { toggleStart.ClickMouse(); };
            labelStart.MouseEnter += (s, e) => { toggleStart.MouseEnterLeave(true); Description.GetInstance.Show(labelStart, Lang.GetInstance.Translate("DesStart") + Environment.NewLine + Environment.NewLine + Lang.GetInstance.Translate("DesStartIsBack") + Messages.GetInstance.NoSupport(labelStart), "", ""); };
            labelStart.MouseLeave += (s, e) => { toggleStart.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelExplorer.Click += (s, e) => { toggleExplorer.ClickMouse(); };
            labelExplorer.MouseEnter += (s, e) => { toggleExplorer.MouseEnterLeave(true); Description.GetInstance.Show(labelExplorer, Lang.GetInstance.Translate("DesExplorer") + Environment.NewLine + Environment.NewLine + Lang.GetInstance.Translate("DesQTTab") + Messages.GetInstance.NoSupport(labelExplorer), "", ""); };
            labelExplorer.MouseLeave += (s, e) => { toggleExplorer.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelSystem.Click += (s, e) => { toggleSystem.ClickMouse(); };
            // The system description picks its second part by whether the running Windows release
            // is 11.
            labelSystem.MouseEnter += (s, e) => { toggleSystem.MouseEnterLeave(true); Description.GetInstance.Show(labelSystem, Lang.GetInstance.Translate("DesSystem") + " Windows:" + Environment.NewLine + Environment.NewLine + (Windows.GetInstance.Now == Windows.Release._11 ? Lang.GetInstance.Translate("DesSystemWin11") : Lang.GetInstance.Translate("DesSystemWin10")) + Messages.GetInstance.NoSupport(labelSystem), "", ""); };
            labelSystem.MouseLeave += (s, e) => { toggleSystem.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelSoundPad.Click += (s, e) => { toggleSoundPad.ClickMouse(); };
            labelSoundPad.MouseEnter += (s, e) => { toggleSoundPad.MouseEnterLeave(true); Description.GetInstance.Show(labelSoundPad, Lang.GetInstance.Translate("DesSoundPad"), "", ""); };
            labelSoundPad.MouseLeave += (s, e) => { toggleSoundPad.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelNetLimiter.Click += (s, e) => { toggleNetLimiter.ClickMouse(); };
            labelNetLimiter.MouseEnter += (s, e) => { toggleNetLimiter.MouseEnterLeave(true); Description.GetInstance.Show(labelNetLimiter, Lang.GetInstance.Translate("DesNetLimiter"), "", ""); };
            labelNetLimiter.MouseLeave += (s, e) => { toggleNetLimiter.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelSandboxieSave.Click += (s, e) => { toggleSandboxie.ClickMouse(); };
            labelSandboxieSave.MouseEnter += (s, e) => { toggleSandboxie.MouseEnterLeave(true); Description.GetInstance.Show(labelSandboxieSave, Lang.GetInstance.DescriptionSettings, "", ""); };
            labelSandboxieSave.MouseLeave += (s, e) => { toggleSandboxie.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelVirtualBoxSave.Click += (s, e) => { toggleVirtualBox.ClickMouse(); };
            labelVirtualBoxSave.MouseEnter += (s, e) => { toggleVirtualBox.MouseEnterLeave(true); Description.GetInstance.Show(labelVirtualBoxSave, Lang.GetInstance.DescriptionSettings, "", ""); };
            labelVirtualBoxSave.MouseLeave += (s, e) => { toggleVirtualBox.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelDiscordSave.Click += (s, e) => { toggleDiscord.ClickMouse(); };
            labelDiscordSave.MouseEnter += (s, e) => { toggleDiscord.MouseEnterLeave(true); Description.GetInstance.Show(labelDiscordSave, Lang.GetInstance.DescriptionSettings, "", ""); };
            labelDiscordSave.MouseLeave += (s, e) => { toggleDiscord.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelEpicGames.Click += (s, e) => { toggleEpicGames.ClickMouse(); };
            labelEpicGames.MouseEnter += (s, e) => { toggleEpicGames.MouseEnterLeave(true); Description.GetInstance.Show(labelEpicGames, Lang.GetInstance.DescriptionGames, "", ""); };
            labelEpicGames.MouseLeave += (s, e) => { toggleEpicGames.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelEpicSettings.Click += (s, e) => { toggleEpicSettings.ClickMouse(); };
            labelEpicSettings.MouseEnter += (s, e) => { toggleEpicSettings.MouseEnterLeave(true); Description.GetInstance.Show(labelEpicSettings, Lang.GetInstance.DescriptionSettings, "", ""); };
            labelEpicSettings.MouseLeave += (s, e) => { toggleEpicSettings.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelUbisoftGames.Click += (s, e) => { toggleUbisoftGames.ClickMouse(); };
            labelUbisoftGames.MouseEnter += (s, e) => { toggleUbisoftGames.MouseEnterLeave(true); Description.GetInstance.Show(labelUbisoftGames, Lang.GetInstance.DescriptionGames, "", ""); };
            labelUbisoftGames.MouseLeave += (s, e) => { toggleUbisoftGames.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelUbisoftSettings.Click += (s, e) => { toggleUbisoftSettings.ClickMouse(); };
            labelUbisoftSettings.MouseEnter += (s, e) => { toggleUbisoftSettings.MouseEnterLeave(true); Description.GetInstance.Show(labelUbisoftSettings, Lang.GetInstance.DescriptionSettings, "", ""); };
            labelUbisoftSettings.MouseLeave += (s, e) => { toggleUbisoftSettings.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelSteamSave.Click += (s, e) => { toggleSteam.ClickMouse(); };
            labelSteamSave.MouseEnter += (s, e) => { toggleSteam.MouseEnterLeave(true); Description.GetInstance.Show(toggleSteam, Lang.GetInstance.Translate("DesSteam"), "", ""); };
            labelSteamSave.MouseLeave += (s, e) => { toggleSteam.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelBattleNet.Click += (s, e) => { toggleBattleNet.ClickMouse(); };
            labelBattleNet.MouseEnter += (s, e) => { toggleBattleNet.MouseEnterLeave(true); Description.GetInstance.Show(toggleBattleNet, Lang.GetInstance.Translate("DesBattleNet"), "", ""); };
            labelBattleNet.MouseLeave += (s, e) => { toggleBattleNet.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelOriginGames.Click += (s, e) => { toggleOriginGames.ClickMouse(); };
            labelOriginGames.MouseEnter += (s, e) => { toggleOriginGames.MouseEnterLeave(true); Description.GetInstance.Show(toggleOriginGames, Lang.GetInstance.DescriptionGames, "", ""); };
            labelOriginGames.MouseLeave += (s, e) => { toggleOriginGames.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            labelOriginSettings.Click += (s, e) => { toggleOriginSettings.ClickMouse(); };
            labelOriginSettings.MouseEnter += (s, e) => { toggleOriginSettings.MouseEnterLeave(true); Description.GetInstance.Show(toggleOriginSettings, Lang.GetInstance.DescriptionSettings, "", ""); };
            labelOriginSettings.MouseLeave += (s, e) => { toggleOriginSettings.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            // Keeps the caption across a drag: DragEnter stores it before showing the drop prompt,
            // and DragLeave puts it back. Both handlers share this variable through their
            // closures.
            string textPath = "";
            // Dashed outline: 2 units drawn, 3 skipped, each unit scaled by the 2-pixel pen width.
            Pen penSave = new Pen(Color.FromArgb(187, 233, 233, 233), 2f) { DashPattern = new float[] { 2f, 3f }, };
            panelPath.Paint += (s, e) => { e.Graphics.Clear(Colors.GetInstance.Back); e.Graphics.DrawRectangle(penSave, 1, 1, panelPath.Width - 2, panelPath.Height - 2); };
            // Only file drops are accepted. Anything else gets no drop effect and leaves the
            // caption as it is.
            panelPath.DragEnter += (s, e) => { if (e.Data.GetDataPresent(DataFormats.FileDrop)) { textPath = labelPath.Text; labelPath.Text = Lang.GetInstance.Translate("SaveDragEnter"); e.Effect = DragDropEffects.Copy; } };
            panelPath.DragLeave += (s, e) => { labelPath.Text = textPath; };
            panelPath.DragDrop += (s, e) =>
            {
                // The first dropped path ending in BackupSettings is taken. With none,
                // FirstOrDefault gives null, Directory.Exists returns false and nothing is stored.
                string backupFolder = ((string[])e.Data.GetData(DataFormats.FileDrop)).Where(x=> x.EndsWith("BackupSettings")).FirstOrDefault();
                if (Directory.Exists(backupFolder)) { RegValue.GetInstance.PathBackup = backupFolder; labelPath.Text = backupFolder; buttonDeleteSaves.Visible = true; }
            };
            // Clicks on the zone or on its caption share BackupPathClick.
            panelPath.MouseClick += (s, e) => BackupPathClick(e);
            labelPath.MouseClick += (s, e) => BackupPathClick(e);
            // The hover text depends on whether the caption still shows the prompt; MouseMove
            // refreshes it on every move.
            labelPath.MouseMove += (s, e) => { Description.GetInstance.Show(labelPath, labelPath.Text == Lang.GetInstance.SelectPathSave ? Lang.GetInstance.Translate("SaveProgram") : Lang.GetInstance.PathDelete, "", ""); };
            labelPath.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            buttonExport.BackgroundImage = Bitmaps.Resize(Resources.Export);
            buttonExport.Click += async (s, e) => 
            {
                // Export runs only when Sugar.ToggleChecked and CheckDisk both return true.
                // ResetBool clears the per-item flags first, so they reflect this run alone.
                if (Sugar.ToggleChecked(panelSave) && Save.Saves.GetInstance.CheckDisk())
                {
                    ProgressScreen.Start(Lang.GetInstance.Translate("ScreenExport"));
                    buttonExport.Enabled = false;
                    ResetBool();
                    bool All = toggleDesktop.Checked;
                    // The desktop item exports only when its toggle is on and CheckDesktopExport
                    // passes.
                    if (All) All = await Save.Saves.GetInstance.CheckDesktopExport();
                    if (All) { All = await Save.Saves.GetInstance.DesktopExport(); CheckDesktop = All; }
                    if (toggleTaskBar.Checked) { All = await Save.Saves.GetInstance.TaskBarExport(); CheckTaskBar = All; }
                    if (togglePersonalization.Checked) { All = await Save.Saves.GetInstance.PersonalizationExport(); CheckPersonalization = All; }
                    if (toggleAvatar.Checked) { All = await Save.Saves.GetInstance.AvatarExport(); CheckAvatar = All; }
                    if (toggleStart.Checked) { All = await Save.Saves.GetInstance.StartExport(); CheckStart = All; }
                    if (toggleExplorer.Checked) { All = await Save.Saves.GetInstance.ExplorerExport(); CheckExplorer = All; }
                    // This export is synchronous; the others, apart from one further down, are
                    // awaited one after another in this order.
                    if (toggleSystem.Checked) CheckSystem = Save.Saves.GetInstance.SystemExport();
                    if (toggleSoundPad.Checked) { All = await Save.Saves.GetInstance.SoundPadExport(); CheckSoundPad = All; }
                    if (toggleNetLimiter.Checked) { All = await Save.Saves.GetInstance.NetLimiterExport(); CheckNetLimiter = All; }
                    if (toggleSandboxie.Checked) { All = await Save.Saves.GetInstance.SandboxieExport(); CheckSandboxie = All; }
                    if (toggleVirtualBox.Checked) { All = await Save.Saves.GetInstance.VirtualBoxExport(); CheckVirtualBox = All; }
                    if (toggleDiscord.Checked) { All = await Save.Saves.GetInstance.DiscordExport(); CheckDiscord = All; }
                    if (toggleEpicGames.Checked) { All = await Save.Saves.GetInstance.EpicGamesExport(); CheckEpicGames = All; }
                    if (toggleEpicSettings.Checked) { All = await Save.Saves.GetInstance.EpicSettingsExport(); CheckEpicSettings = All; }
                    if (toggleUbisoftGames.Checked) { CheckUbisoftGames = Save.Saves.GetInstance.UbisoftGamesExport(); }
                    if (toggleUbisoftSettings.Checked) { All = await Save.Saves.GetInstance.UbisoftSettingsExport(); CheckUbisoftSettings = All; }
                    if (toggleSteam.Checked) { All = await Save.Saves.GetInstance.SteamSettingsExport(); CheckSteam = All; }
                    if (toggleBattleNet.Checked) { All = await Save.Saves.GetInstance.BattleSettingsExport(); CheckBattle = All; }
                    if (toggleOriginGames.Checked) { All = await Save.Saves.GetInstance.OriginGamesExport(); CheckOriginGames = All; }
                    if (toggleOriginSettings.Checked) { All = await Save.Saves.GetInstance.OriginSettingsExport(); CheckOriginSettings = All; }
                    // WriteFile runs once, after all exports, and only when at least one flag in
                    // this condition is set.
                    if (CheckDesktop || CheckTaskBar || CheckPersonalization || CheckStart || CheckExplorer || CheckSystem || CheckSoundPad || CheckSandboxie || CheckUbisoftGames || CheckSteam || CheckBattle || CheckOriginGames) await Save.Saves.GetInstance.WriteFile();
                    ProgressScreen.Stop();
                    // Any successful item shows the delete-saves button and a notice after the
                    // progress screen has stopped.
                    if (CheckDesktop || CheckTaskBar || CheckPersonalization || CheckAvatar || CheckStart || CheckExplorer || CheckSystem || CheckSoundPad || CheckNetLimiter || CheckSandboxie || CheckVirtualBox || CheckDiscord || CheckEpicGames || CheckEpicSettings || CheckUbisoftGames || CheckUbisoftSettings || CheckSteam || CheckBattle || CheckOriginGames || CheckOriginSettings) { buttonDeleteSaves.Visible = true; Notification.Show(Lang.GetInstance.Translate("Saved")); }
                    buttonExport.Enabled = true;
                }
            };
            buttonExport.MouseEnter += (s, e) => { Description.GetInstance.Show(buttonExport, Lang.GetInstance.Translate("Export"), "", ""); };
            buttonExport.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            buttonImport.BackgroundImage = Bitmaps.Resize(Resources.Import);
            buttonImport.Click += async (s, e) =>
            {
                // Import also needs CheckDir to pass; the flags are reset as for export.
                if (Sugar.ToggleChecked(panelSave) && Save.Saves.GetInstance.CheckDisk() && Save.Saves.GetInstance.CheckDir()) 
                {
                    ProgressScreen.Start(Lang.GetInstance.Translate("ScreenImport"));
                    buttonImport.Enabled = false;
                    ResetBool();
                    // A desktop import is refused when the backup path contains the Desktop
                    // folder's path, a plain substring test. Its toggle is unchecked so the rest
                    // proceeds without it.
                    if (toggleDesktop.Checked && Save.Saves.GetInstance.PathSave.Contains(SysFolder.GetInstance.Desktop)) 
                    {
                        MessageBox.Show(Lang.GetInstance.Translate("DesktopFromDesktop"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); toggleDesktop.Checked = false;
                    }
                    // Without the backup file, the desktop and taskbar items are unchecked after a
                    // notice, and ReadFile runs afterwards with the adjusted toggles.
                    if (!File.Exists(Save.Saves.GetInstance.PathFile)) if (toggleDesktop.Checked || toggleTaskBar.Checked) { MessageBox.Show(Lang.GetInstance.Translate("NoSystemFile"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Asterisk); toggleDesktop.Checked = false; toggleTaskBar.Checked = false; }
                    await Save.Saves.GetInstance.ReadFile();
                    // The desktop import also needs CheckDesktopImport to pass.
                    bool desktop = toggleDesktop.Checked && Save.Saves.GetInstance.CheckDesktopImport();
                    // The shell process is ended before any shell-related item is applied and
                    // restarted after all items, but only when at least one such item will run.
                    bool explorerKill = desktop || toggleTaskBar.Checked || togglePersonalization.Checked || toggleAvatar.Checked || toggleStart.Checked || toggleExplorer.Checked || toggleSystem.Checked;
                    if (explorerKill) { Methods.GetInstance.Cmd("taskkill /f /im explorer.exe"); } // Завершаем процесс пока не применим и затем открываем снова
                    if (desktop) CheckDesktop = await Save.Saves.GetInstance.DesktopImport();
                    if (toggleTaskBar.Checked) CheckTaskBar = await Save.Saves.GetInstance.TaskBarImport();
                    if (togglePersonalization.Checked) CheckPersonalization = await Save.Saves.GetInstance.PersonalizationImport();
                    if (toggleAvatar.Checked) CheckAvatar = await Save.Saves.GetInstance.AvatarImport();
                    if (toggleStart.Checked) CheckStart = await Save.Saves.GetInstance.StartImport();
                    if (toggleExplorer.Checked) CheckExplorer = await Save.Saves.GetInstance.ExplorerImport();
                    if (toggleSystem.Checked) CheckSystem = Save.Saves.GetInstance.SystemImport();
                    if (toggleSoundPad.Checked) CheckSoundPad = await Save.Saves.GetInstance.SoundPadImport();
                    if (toggleNetLimiter.Checked) CheckNetLimiter = await Save.Saves.GetInstance.NetLimiterImport();
                    if (toggleSandboxie.Checked) CheckSandboxie = await Save.Saves.GetInstance.SandboxieImport();
                    if (toggleVirtualBox.Checked) CheckVirtualBox = await Save.Saves.GetInstance.VirtualBoxImport();
                    if (toggleDiscord.Checked) CheckDiscord = await Save.Saves.GetInstance.DiscordImport();
                    if (toggleEpicGames.Checked) CheckEpicGames = await Save.Saves.GetInstance.EpicGamesImport();
                    if (toggleEpicSettings.Checked) CheckEpicSettings = await Save.Saves.GetInstance.EpicSettingsImport();
                    // This import is synchronous, like the system one above.
                    if (toggleUbisoftGames.Checked) { CheckUbisoftGames = Save.Saves.GetInstance.UbisoftGamesImport(); }
                    if (toggleUbisoftSettings.Checked) CheckUbisoftSettings = await Save.Saves.GetInstance.UbisoftSettingsImport();
                    if (toggleSteam.Checked) CheckSteam = await Save.Saves.GetInstance.SteamSettingsImport();
                    if (toggleBattleNet.Checked) CheckBattle = await Save.Saves.GetInstance.BattleSettingsImport();
                    if (toggleOriginGames.Checked) CheckOriginGames = await Save.Saves.GetInstance.OriginGamesImport();
                    if (toggleOriginSettings.Checked) CheckOriginSettings = await Save.Saves.GetInstance.OriginSettingsImport();
                    if (explorerKill) 
                    { 
                        // After the restart and a 500 ms wait, RefreshDesktopHWND is set before
                        // the desktop icons are imported, since the killed shell's desktop window
                        // no longer exists.
                        Process.Start("explorer"); // Заново открываем explorer.exe
                        await Task.Delay(500);
                        IconsLocation.GetInstance.RefreshDesktopHWND = true;
                    }
                    if (desktop)
                    {
                        await Save.Saves.GetInstance.DesktopIconsImport();
                    }
                    ProgressScreen.Stop();
                    // StartDeleteFiles runs after the progress screen closes, and only when the
                    // start menu import succeeded.
                    if (CheckStart) await Save.Saves.GetInstance.StartDeleteFiles();
                    // && binds tighter than ||, so the logout notice follows either an avatar
                    // import without a shell restart or any desktop, personalization, explorer or
                    // system import. It comes 1 s after the Applied notice.
                    if (CheckDesktop || CheckTaskBar || CheckPersonalization || CheckAvatar || CheckStart || CheckExplorer || CheckSystem || CheckSoundPad || CheckNetLimiter || CheckSandboxie || CheckVirtualBox || CheckDiscord || CheckEpicGames || CheckEpicSettings || CheckUbisoftGames || CheckUbisoftSettings || CheckSteam || CheckBattle || CheckOriginGames || CheckOriginSettings) { Notification.Show(Lang.GetInstance.Translate("Applied")); if (CheckAvatar && !explorerKill || (CheckDesktop || CheckPersonalization || CheckExplorer || CheckSystem)) { await Task.Delay(1000); Notification.Show(Lang.GetInstance.Translate("LogoutRequired")); } }
                    buttonImport.Enabled = true;
                }
            };
            buttonImport.MouseEnter += (s, e) => { Description.GetInstance.Show(buttonImport, Lang.GetInstance.Translate("Import"), "", ""); };
            buttonImport.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };
            buttonDeleteSaves.BackgroundImage = Bitmaps.Resize(Resources.DeleteSave);
            buttonDeleteSaves.Click += (s, e) => 
            {
                // When the backup folder is already gone, the button just hides; otherwise
                // deletion needs a Yes.
                string path = Save.Saves.GetInstance.GetPath();
                if (!Directory.Exists(path)) { buttonDeleteSaves.Visible = false; return; }
                if (MessageBox.Show(Lang.GetInstance.Translate("MessageDeleteSave"), "Windows Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes) 
                { 
                    SystemFile.GetInstance.DirectoryDelete(path);
                    buttonDeleteSaves.Visible = false;
                }
            };
            buttonDeleteSaves.MouseEnter += (s, e) => { Description.GetInstance.Show(buttonDeleteSaves, Lang.GetInstance.Translate("DeleteSave"), "", ""); };
            buttonDeleteSaves.MouseLeave += (s, e) => { Description.GetInstance.Hide(); };

            // Tweaks panel layout, centred on the form's Width and redone on each invalidation.
            panelTweaks.Invalidated += (s, e) =>
            {
                RefreshColor(panelTweaks);
                labelRemoveMessage.Text = Lang.GetInstance.Translate("RemFirewallNotifi");
                labelComponents.Text = Lang.GetInstance.Translate("Components") + " Windows";
                labelOffOn.Text = Lang.GetInstance.Translate("OffOnComponent");
                toggleRemoveMessage.Location = new Point(Width / 2 - (toggleRemoveMessage.Width + labelRemoveMessage.Width) / 2, toggleRemoveMessage.Height * 3);
                labelRemoveMessage.Location = new Point(toggleRemoveMessage.Location.X + toggleRemoveMessage.Width, toggleRemoveMessage.Location.Y - 2);
                labelComponents.Location = new Point((Width - labelComponents.Width) / 2, labelRemoveMessage.Location.Y + labelRemoveMessage.Height * 3);
                toggleNet35.Location = new Point(labelComponents.Location.X - toggleNet35.Width, labelComponents.Location.Y + labelComponents.Height * 2);
                labelNet35.Location = new Point(toggleNet35.Location.X + toggleNet35.Width, toggleNet35.Location.Y - 2);
                toggleDirectPlay.Location = new Point(labelNet35.Location.X + labelNet35.Width * 2, labelComponents.Location.Y + labelComponents.Height * 2);
                labelDirectPlay.Location = new Point(toggleDirectPlay.Location.X + toggleDirectPlay.Width, toggleDirectPlay.Location.Y - 2);
                labelOffOn.Location = new Point((Width - labelOffOn.Width) / 2, labelDirectPlay.Location.Y + labelOffOn.Height * 2);
                progressComponents.Location = new Point((Width - progressComponents.Width) / 2, labelOffOn.Location.Y + progressComponents.Height);
            };
            // Applied at once with the new toggle state, followed by a restart notice.
            toggleRemoveMessage.Click += (s, e) => { WindowsSystem.GetInstance.Firewall(toggleRemoveMessage.Checked); Notification.Show(Lang.GetInstance.Translate("RestartRequired")); };
            labelRemoveMessage.Click += (s, e) => { toggleRemoveMessage.ClickMouse(); };
            // The hover text is shown and hidden only on Windows 10 and later.
            labelRemoveMessage.MouseEnter += (s, e) => { toggleRemoveMessage.MouseEnterLeave(true); if (Windows.GetInstance.Now >= Windows.Release._10) { Description.GetInstance.Show(labelRemoveMessage, Lang.GetInstance.Translate("DesFirewall"), "", ""); } };
            labelRemoveMessage.MouseLeave += (s, e) => { toggleRemoveMessage.MouseEnterLeave(false); if (Windows.GetInstance.Now >= Windows.Release._10) { Description.GetInstance.Hide(); } };
            // Each component toggle passes itself, the shared progress bar and the feature name to
            // InstallingComponents.
            toggleNet35.Click += (s, e) => { WindowsSystem.GetInstance.InstallingComponents(toggleNet35, progressComponents, "netfx3"); };
            labelNet35.Click += (s, e) => { toggleNet35.ClickMouse(); };
            labelNet35.MouseEnter += (s, e) => { toggleNet35.MouseEnterLeave(true); Description.GetInstance.Show(labelNet35, Lang.GetInstance.Translate("DesNet35") + Messages.GetInstance.NoSupport(labelNet35), "", ""); };
            labelNet35.MouseLeave += (s, e) => { toggleNet35.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            toggleDirectPlay.Click += (s, e) => { WindowsSystem.GetInstance.InstallingComponents(toggleDirectPlay, progressComponents, "directplay"); };
            labelDirectPlay.Click += (s, e) => { toggleDirectPlay.ClickMouse(); };
            labelDirectPlay.MouseEnter += (s, e) => { toggleDirectPlay.MouseEnterLeave(true); Description.GetInstance.Show(labelDirectPlay, Lang.GetInstance.Translate("DesDirectPlay") + Messages.GetInstance.NoSupport(labelDirectPlay), "", ""); };
            labelDirectPlay.MouseLeave += (s, e) => { toggleDirectPlay.MouseEnterLeave(false); Description.GetInstance.Hide(); };
            // Registry settings load here, after all handlers are attached. The handlers read
            // Colors at each repaint, so the loaded theme applies from the first paint.
            Colors.GetInstance.DarkTheme = RegValue.GetInstance.DarkTheme;
            CheckUpdate = RegValue.GetInstance.CheckUpdate;
            toggleAutoStart.Checked = RegValue.GetInstance.AutoStart;
            string pathBackup = RegValue.GetInstance.PathBackup;
            if (!string.IsNullOrEmpty(pathBackup)) 
            { 
                // Only the caption gets the folder name appended; the registry value is unchanged.
                // Example: D:\Backups shows as D:\Backups\BackupSettings, while a path already
                // ending in BackupSettings stays as it is.
                pathBackup += pathBackup.EndsWith("BackupSettings") ? "" : "\\BackupSettings"; // Если получили корневую папку
                labelPath.Text = pathBackup;
            }
            // The delete-saves button starts visible only when the backup folder exists.
            if (Directory.Exists(Save.Saves.GetInstance.GetPath())) buttonDeleteSaves.Visible = true;
            toggleRemoveMessage.Checked = WindowsSystem.GetInstance.GetFirewall();
            // The .NET 3.5 toggle mirrors what KeyCheckNull reports for that setup key.
            toggleNet35.Checked = RegValue.GetInstance.KeyCheckNull(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5");
            // The DirectPlay toggle starts on when dpnet.dll in System32 is larger than 100000
            // bytes.
            toggleDirectPlay.Checked = new FileInfo(SysFolder.GetInstance.System32 + @"\dpnet.dll").Length > 100000;
            // Before Windows 10, controls tagged TagSystem are disabled if they are toggles or
            // greyed with NoSupport if they are labels, and the component progress row is hidden.
            // GetType is compared exactly, so subclasses of Toggle or Label are skipped.
            if (Windows.GetInstance.Now < Windows.Release._10)
            {
                new List<Panel> { panelSave, panelTweaks }.ForEach(panel => 
                { 
                    List<Control> controls = new List<Control>();
                    controls.AddRange(panel.Controls.OfType<Toggle>());
                    controls.AddRange(panel.Controls.OfType<Label>());
                    controls.Where(x => x.Tag as string == NameGet.TagSystem).ToList().ForEach(x => { if (x.GetType() == typeof(Toggle)) { x.Enabled = false; } else if (x.GetType() == typeof(Label)) x.ForeColor = Colors.GetInstance.NoSupport; });
                });
                labelOffOn.Visible = false;
                progressComponents.Visible = false;
            }
            // Bw is created here and started by the Load handler.
            Bw = new BackgroundWorker();
            Bw.DoWork += async (s, e) =>
            {
                // DoWork runs on a pool thread, so UI work is queued with BeginInvoke. An
                // unavailable download path shows a message and skips both the program check and
                // the update check.
                if (!GlobalPaths.GetInstance.DiskReady(RegValue.GetInstance.PathDow))
                {
                    MessageBox.Show(Lang.GetInstance.Translate("DowPathNotAvailable"), Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
                else 
                {
                    // CheckProgram is queued to the UI thread.
                    BeginInvoke(new MethodInvoker(CheckProgram));
                    // The update check runs only when it is enabled and the connection works.
                    // Afterwards, if the window is in the tray, it is hidden from the taskbar.
                    bool update = CheckUpdate;
                    if (update) update = await Internet.GetInstance.Check();
                    if (update) 
                    {
                        await Updates.GetInstance.StartAllCheck();
                        BeginInvoke(new MethodInvoker(() => { if (NotifyIcon.Visible) ShowInTaskbar = false; }));
                    }
                    // CheckUpdate is cleared after this pass, so a later run of the worker skips
                    // the online check.
                    CheckUpdate = false;
                }
            };
        }
    }
}
