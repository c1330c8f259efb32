/*
 * A borderless settings form that opens centred over the main form and applies each choice as soon
 * as it is made. Run at logon is handled by creating or deleting a scheduled task; the dark theme,
 * the startup update check and the download folder are stored through RegValue. Every Invalidate
 * call on the form re-runs its Invalidated handler, which rewrites all captions in the current
 * language, lays the rows out again and then invalidates the header. A flag-guarded async loop
 * slides the language panel up and down. The update button compares the version with the latest
 * GitHub release and can download a replacement executable, then swap it in.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;

using System.IO;


namespace Windows_Tool
{
    public partial class Settings : FormShadow
    {
        /// <summary>
        /// Three-part version (major.minor.build), compared as a plain string with the release tag,
        /// so "1.2.3" matches only the exact tag "1.2.3".
        /// </summary>
        private readonly string CurVersion = Assembly.GetExecutingAssembly().GetName().Version.ToString(3);
        /// <summary>
        /// File name of the running program, used as the image name for taskkill and as the name
        /// the downloaded file is renamed to.
        /// </summary>
        private readonly string ExeName = AppDomain.CurrentDomain.FriendlyName;
        /// <summary>
        /// Full path of the entry executable, deleted and then started again by the update command.
        /// </summary>
        private readonly string ExePath = Assembly.GetEntryAssembly().Location;

        /// <summary>
        /// One shared tooltip for the path label, with fading off so it can be shown again on every
        /// mouse move.
        /// </summary>
        private readonly ToolTip ToolTip = new ToolTip { UseFading = false };
        /// <summary>
        /// True while a slide of the language panel is awaiting its next step; both MouseEnter
        /// handlers return at once while it is set.
        /// </summary>
        private bool Sliding;

        /// <summary>
        /// The owner supplies the icon and the centring bounds, and is invalidated along with this
        /// form when the theme or language changes.
        /// </summary>
        public Settings(Form1 owner)
        {
            InitializeComponent();
            Sugar.DoubleBufferedPanels(this);

            Icon = owner.Icon;
            // Dragging the header label or the header panel moves the form.
            FormDown(new List<Control>() { labelHead, panelHead });
            Sugar.FormPaint(this, 0.11f);

            // Scaling the header changes its height, so the body is placed again directly beneath
            // it.
            if (MyScale.Activate)
            {
                this.ScaleControl(MyScale.SizeGlobal, BoundsSpecified.Size);
                panelHead.Scale(MyScale.SizeHead);
                panelBody.Scale(MyScale.SizeGlobal);
                panelBody.Top = panelHead.Location.Y + panelHead.Height;
            }
            // -------------------------------------------------------------------- Размер программы зависит от настроек -------------------------------------------------------------------- Размер программы зависит от настроек --------------------------------------------------------------------


            // -------------------------------------------------------------------- Открытие программы -------------------------------------------------------------------- Открытие программы --------------------------------------------------------------------
            Load += (s, e) =>
            {
                // The registry value is taken as the source of truth: if the in-memory theme
                // differs, it is flipped and every open form repaints in the stored theme.
                if (Colors.GetInstance.DarkTheme != RegValue.GetInstance.DarkTheme)
                {
                    Colors.GetInstance.DarkTheme = !Colors.GetInstance.DarkTheme;
                    Invalidate();
                    owner.Invalidate();
                    // The About form is repainted only if it is open; ?. skips the call when it is
                    // not found.
                    Application.OpenForms["About"]?.Invalidate();
                }

                // Centres this form over the owner, e.g. owner at X 100 and width 800, this form
                // 480 wide: 100 + 400 - 240 = 260.
                Location = new Point(owner.Bounds.Location.X + owner.Width / 2 - Width / 2, owner.Bounds.Location.Y + owner.Height / 2 - Height / 2);
                Sugar.OpenForm(this);
            };
            // -------------------------------------------------------------------- Открытие программы -------------------------------------------------------------------- Открытие программы --------------------------------------------------------------------

            // -------------------------------------------------------------------- Перевод -------------------------------------------------------------------- Перевод --------------------------------------------------------------------
            Invalidated += (s, e) =>
            {
                // Captions are set before any positions because the AutoSize labels take their
                // widths from the new text, and the layout below depends on those widths.
                ForeColor = Colors.GetInstance.Fore;
                SugarLabel.RefreshColor(this);

                // Перевод программы в соответствии с языком системы
                Text = Lang.GetInstance.Translate("Settings");
                // The Text assignments above and below also run on a language change, so they are
                // always redone here rather than set once in the constructor.
                labelStartSystem.Text = Lang.GetInstance.Translate("RunProgramStartup");
                labelDark.Text = Lang.GetInstance.Translate("DarkTheme");
                labelChecksUpdate.Text = Lang.GetInstance.Translate("CheckVersionStartup");                
                labelPath.Text = Lang.GetInstance.Translate("Path") + ":";
                // A chosen rooted folder is kept as it is, and only the placeholder is
                // re-translated.
                labelPathSelect.Text = System.IO.Path.IsPathRooted(labelPathSelect.Text) ? labelPathSelect.Text : Lang.GetInstance.SelectPathDow;
                labelLang.Text = Lang.GetInstance.Translate("Language");
                buttonUpdate.Text = Lang.GetInstance.Translate("CheckForUpdates");


                // Положение элементов
                toggleStartSystem.Location = new Point(Width / 2 - (toggleStartSystem.Width + labelStartSystem.Width) / 2, labelStartSystem.Height);
                // The toggle plus its label is centred as one row: form width 480, toggle 30,
                // label 120 gives toggle X 240 - 75 = 165 and label X 195, raised 2 px to line up
                // with the toggle.
                labelStartSystem.Location = new Point(toggleStartSystem.Location.X + toggleStartSystem.Width, toggleStartSystem.Location.Y - 2);

                // Each following row sits two toggle heights lower (15 px toggles give a 30 px
                // step), sharing the first row's X.
                toggleDark.Location = new Point(toggleStartSystem.Location.X, toggleStartSystem.Location.Y + toggleStartSystem.Height*2);
                labelDark.Location = new Point(toggleDark.Location.X + toggleDark.Width, toggleDark.Location.Y - 2);

                toggleChecksUpdate.Location = new Point(toggleDark.Location.X, toggleDark.Location.Y + toggleDark.Height*2);
                labelChecksUpdate.Location = new Point(toggleChecksUpdate.Location.X + toggleChecksUpdate.Width, toggleChecksUpdate.Location.Y - 2);

                // The path caption starts one toggle width left of the toggle column, so the
                // longer path text has room to its right.
                labelPath.Location = new Point(toggleChecksUpdate.Location.X - toggleChecksUpdate.Width, labelChecksUpdate.Location.Y + labelChecksUpdate.Height * 2);
                labelPathSelect.Location = new Point(labelPath.Location.X + labelPath.Width, labelPath.Location.Y);

                labelLang.Location = new Point((panelLang.Width - labelLang.Width) / 2, 5);

                // Pins the update button to the bottom-right corner with a margin of half its
                // height: 480 - 145 - 12 = 323 across, 230 - 25 - 12 = 193 down.
                buttonUpdate.Location = new Point(Width - buttonUpdate.Width - buttonUpdate.Height / 2 , panelBody.Height - buttonUpdate.Height - buttonUpdate.Height / 2);

                // The header is laid out last because it copies the form Text that was translated
                // above.
                panelHead.Invalidate();
            };
            
            // Runs on each form invalidation, through the call at the end of the form handler.
            panelHead.Invalidated += (s, e) =>
            {
                // Имя и положение проги
                labelHead.Text = Text;
                // Centred across the whole form width, which equals the header width.
                labelHead.Location = new Point((Width - labelHead.Width) / 2, (panelHead.Height - labelHead.Height) / 2);

                // Закрытие программы
                buttonClose.FlatAppearance.BorderColor = Colors.GetInstance.Header;
                // The close button stays against the right edge, even after scaling changes the
                // header width.
                buttonClose.Location = new Point(panelHead.Width - buttonClose.Width, 0);
            };
            // -------------------------------------------------------------------- Перевод -------------------------------------------------------------------- Перевод --------------------------------------------------------------------


            // -------------------------------------------------------------------- Закрытие программы -------------------------------------------------------------------- Закрытие программы --------------------------------------------------------------------
            buttonClose.BackgroundImage = Bitmaps.Close;
            // Closing goes through Sugar.CloseForm instead of calling Close directly.
            buttonClose.Click += (s, e) => Sugar.CloseForm(this);
            // -------------------------------------------------------------------- Закрытие программы -------------------------------------------------------------------- Закрытие программы --------------------------------------------------------------------



            // -------------------------------------------------------------------- Запуск проги вместе с Windows -------------------------------------------------------------------- Запуск проги вместе с Windows --------------------------------------------------------------------
            labelStartSystem.Click += (s, e) => toggleStartSystem.ClickMouse();
            // The label also forwards hover to its toggle, so the label and the switch react as
            // one control.
            labelStartSystem.MouseEnter += (s, e) => toggleStartSystem.MouseEnterLeave(true);
            labelStartSystem.MouseLeave += (s, e) => toggleStartSystem.MouseEnterLeave(false);

            // The initial state comes from the Task Scheduler cache key for the task named
            // "Windows Tool", so it shows whether the task exists, not a stored preference.
            toggleStartSystem.Checked = RegValue.GetInstance.KeyCheckNull(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tree\Windows Tool");

            // Checked is read as it stands when Click fires: on, it creates the logon task with
            // highest run level, passing /min to the program and /f to replace an existing task;
            // off, it deletes the task.
            toggleStartSystem.Click += (s, e) => Methods.GetInstance.Cmd(toggleStartSystem.Checked ? "schtasks /create /sc onlogon /tn \"Windows Tool\" /tr \"'" + Application.ExecutablePath + "'/min\" /f /rl highest" :
                                                                                                   "schtasks /delete /tn \"Windows Tool\" /f");
            // -------------------------------------------------------------------- Запуск проги вместе с Windows -------------------------------------------------------------------- Запуск проги вместе с Windows --------------------------------------------------------------------


            // -------------------------------------------------------------------- Тёмная тема -------------------------------------------------------------------- Тёмная тема --------------------------------------------------------------------
            labelDark.Click += (s, e) => toggleDark.ClickMouse();
            labelDark.MouseEnter += (s, e) => toggleDark.MouseEnterLeave(true);
            labelDark.MouseLeave += (s, e) => toggleDark.MouseEnterLeave(false);

            // Both theme stores are set together on click, so the registry and Colors stay equal
            // until the Load check runs again.
            toggleDark.Checked = RegValue.GetInstance.DarkTheme;

            toggleDark.Click += (s, e) =>
            {
                RegValue.GetInstance.DarkTheme = toggleDark.Checked;
                Colors.GetInstance.DarkTheme = toggleDark.Checked;
                Invalidate();
                owner.Invalidate();
                Application.OpenForms["About"]?.Invalidate();
            };            
            // -------------------------------------------------------------------- Тёмная тема -------------------------------------------------------------------- Тёмная тема --------------------------------------------------------------------



            // -------------------------------------------------------------------- Проверка версии при запуске -------------------------------------------------------------------- Проверка версии при запуске --------------------------------------------------------------------
            labelChecksUpdate.Click += (s, e) => toggleChecksUpdate.ClickMouse();
            labelChecksUpdate.MouseEnter += (s, e) => toggleChecksUpdate.MouseEnterLeave(true);
            labelChecksUpdate.MouseLeave += (s, e) => toggleChecksUpdate.MouseEnterLeave(false);

            // This option is only stored here; nothing in this form acts on it.
            toggleChecksUpdate.Checked = RegValue.GetInstance.CheckUpdate;

            toggleChecksUpdate.Click += (s, e) => RegValue.GetInstance.CheckUpdate = toggleChecksUpdate.Checked;
            // -------------------------------------------------------------------- Проверка версии при запуске -------------------------------------------------------------------- Проверка версии при запуске --------------------------------------------------------------------

            string downloadPath = RegValue.GetInstance.PathDow;


            // -------------------------------------------------------------------- Путь для скачки -------------------------------------------------------------------- Путь для скачки --------------------------------------------------------------------
            labelPathSelect.Text = string.IsNullOrEmpty(downloadPath) ? Lang.GetInstance.SelectPathDow : downloadPath;
            // Capping the width at the room right of the path caption makes AutoEllipsis cut off
            // long paths instead of letting them run off the form.
            labelPathSelect.MaximumSize = new Size(Width - labelPath.Location.X, labelPathSelect.Height);

            // A middle click clears the stored folder; DeleteValue with false does not throw when
            // the value is missing.
            labelPathSelect.MouseClick += (s, e) =>
            {
                if (e.Button == MouseButtons.Middle)
                {
                    RegValue.GetInstance.BasicKey.DeleteValue("PathDownload", false);
                    labelPathSelect.Text = Lang.GetInstance.SelectPathDow;
                }
                else
                {
                    // A null result from the dialog leaves the label unchanged, and only a
                    // non-empty path is written to the registry.
                    string PathStr = GlobalPaths.GetInstance.Dialog(Lang.GetInstance.Translate("DialogDow"));
                    labelPathSelect.Text = PathStr ?? labelPathSelect.Text;

                    if (!string.IsNullOrEmpty(PathStr))
                    {
                        RegValue.GetInstance.PathDow = PathStr;
                    }
                }
            };

            // When LabelEllipsis returns true, the full path is shown first, followed by a blank
            // line; the hint about deleting is left out while the placeholder is shown, since
            // there is nothing to delete.
            labelPathSelect.MouseMove += (s, e) => ToolTip.Show((SugarLabel.LabelEllipsis(labelPathSelect) ? labelPathSelect.Text + Environment.NewLine + Environment.NewLine : "") + 
                (labelPathSelect.Text == Lang.GetInstance.SelectPathDow ? "" : Lang.GetInstance.PathDelete), labelPathSelect, e.X + labelPathSelect.Height, e.Y);

            labelPathSelect.MouseLeave += (s, e) => ToolTip.Hide(labelPathSelect);
            // -------------------------------------------------------------------- Путь для скачки -------------------------------------------------------------------- Путь для скачки --------------------------------------------------------------------

            // -------------------------------------------------------------------- Меняю язык владельца -------------------------------------------------------------------- Меняю язык владельца --------------------------------------------------------------------
            pictureBoxUA.Location = new Point(panelLang.Width / 2 - pictureBoxUA.Width / 2, labelLang.Location.Y + labelLang.Height + labelLang.Height / 3);
            // Each flag changes the language of both the owner and this form; the flags are
            // stacked in the centre of the panel below its label.
            pictureBoxUA.Click += (s, e) => Lang.GetInstance.Change(owner, this, Lang.UA);

            // Each next flag is one and a half icon heights lower than the one before, so 16 px
            // icons give a 24 px step.
            pictureBoxUS.Location = new Point(panelLang.Width / 2 - pictureBoxUS.Width / 2, pictureBoxUA.Location.Y + pictureBoxUS.Height + pictureBoxUS.Height / 2);
            pictureBoxUS.Click += (s, e) => Lang.GetInstance.Change(owner, this, Lang.ENG);

            pictureBoxRU.Location = new Point(panelLang.Width / 2 - pictureBoxRU.Width / 2, pictureBoxUS.Location.Y + pictureBoxRU.Height + pictureBoxRU.Height / 2);
            pictureBoxRU.Click += (s, e) => Lang.GetInstance.Change(owner, this, Lang.RU);
            // -------------------------------------------------------------------- Меняю язык владельца -------------------------------------------------------------------- Меняю язык владельца --------------------------------------------------------------------


            // -------------------------------------------------------------------- Меню выбора языка -------------------------------------------------------------------- Меню выбора языка --------------------------------------------------------------------
            PanelPaint();

            // Starts lowered so that only a strip one and a half label heights tall, holding the
            // caption, shows at the bottom of the body.
            panelLang.Location = new Point(labelLang.Height, panelBody.Height - (labelLang.Height + labelLang.Height / 2));


            // Slides the panel up until its bottom edge meets the body bottom, e.g. body 230 and
            // panel 95 give target Y 135.
            panelLang.MouseEnter += async (s, e) =>
            {
                if (Sliding)
                {
                    return;
                }

                while (panelBody.Height - panelLang.Height < panelLang.Location.Y)
                {
                    // Sliding stays true during every await and is cleared only between steps,
                    // when no other handler can run, so a second slide cannot start midway.
                    Sliding = true;
                    await Task.Delay(3);
                    // The step is a share of the current Y in integer division: from Y 206 the
                    // first step is 206 / 42 = 4, giving 202.
                    panelLang.Location = new Point(panelLang.Location.X, panelLang.Location.Y - panelLang.Location.Y / 42);

                    Sliding = false;
                }

                // The loop can pass the target, so the final position is set exactly.
                panelLang.Location = new Point(panelLang.Location.X, panelBody.Height - panelLang.Height);
            };


            // Entering the body, which the pointer does on leaving the panel, slides the panel
            // back down to its lowered position.
            panelBody.MouseEnter += async (s, e) =>
            {
                if (Sliding)
                {
                    return;
                }

                while (panelBody.Height - (labelLang.Height + labelLang.Height / 2) > panelLang.Location.Y)
                {
                    Sliding = true;
                    await Task.Delay(2);
                    // Steps down by Y / 32: from 135 the first step is 4, giving 139.
                    panelLang.Location = new Point(panelLang.Location.X, panelLang.Location.Y + panelLang.Location.Y / 32);

                    Sliding = false;
                }

                panelLang.Location = new Point(panelLang.Location.X, panelBody.Height - (labelLang.Height + labelLang.Height / 2));
            };
            // -------------------------------------------------------------------- Меню выбора языка -------------------------------------------------------------------- Меню выбора языка --------------------------------------------------------------------



            // -------------------------------------------------------------------- Проверка обновлений -------------------------------------------------------------------- Проверка обновлений --------------------------------------------------------------------
            buttonUpdate.Click += async (s, e) =>
            {
                // Both general connectivity and GitHub itself must be reachable before the release
                // is queried.
                bool isConnected = await Internet.GetInstance.Check();

                if (isConnected) isConnected = await Internet.GetInstance.CheckSite("https://github.com", "GitHub");

                if (isConnected)
                {
                    using (HttpClient client = new HttpClient())
                    {
                        // Receives the tag name of the latest release; null is reported as a
                        // GitHub error.
                        string latestVersion = await Get.GetInstance.TagName("https://api.github.com/repos/Lanvetix/Site/releases/latest");

                        // TopMost is turned off so the message boxes that follow are not hidden
                        // behind this form.
                        TopMost = false;

                        if (latestVersion is null)
                        {
                            Notification.Show(Lang.GetInstance.Error("GitHub"));
                        }
                        else if (CurVersion == latestVersion)
                        {
                            // Any tag that differs from CurVersion as a string, whether higher or
                            // lower, leads to the update prompt in the branch below.
                            MessageBox.Show(Lang.GetInstance.Translate("NoUpdated"), "Windows Tool", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            if (MessageBox.Show(Lang.GetInstance.Translate("UpdatedVersion"), "Windows Tool", MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                            {
                                string newName = "new Windows Tool.exe";
                                // The new executable is written under a separate name through a
                                // relative path, which resolves against the current working
                                // directory.
                                using (Stream stream = await client.GetStreamAsync("https://github.com/Lanvetix/Site/raw/main/files/Windows%20Tool.exe"))
                                using (FileStream file = new FileStream(newName, FileMode.Create))
                                    await stream.CopyToAsync(file);

                                // Joined with &&, so each step runs only if the one before it
                                // succeeded: end this process by image name, wait one second,
                                // delete the running file, rename the download to the old name,
                                // then start it.
                                Methods.GetInstance.Cmd("taskkill /im \"" + ExeName + "\" /f && timeout /t 1 && del \"" + ExePath + "\" && ren \"" + newName + "\" \"" + ExeName + "\" && \"" + ExePath + "\"");
                            }
                        }
                    }
                }
            };
            // -------------------------------------------------------------------- Проверка обновлений -------------------------------------------------------------------- Проверка обновлений --------------------------------------------------------------------
        }


        // --------------------------------------------------------------------  В буфер отрисовки -------------------------------------------------------------------- Panel --------------------------------------------------------------------
        private void PanelPaint()
        {
            // Fills the repaint area with the language panel colour, read on every paint so theme
            // changes take effect.
            void OnPaintEventHandler(object s, PaintEventArgs e)
            {
                using (SolidBrush brush = new SolidBrush(Colors.GetInstance.BackLang))
                    e.Graphics.FillRectangle(brush, e.ClipRectangle);
            }

            // Removing the handler before adding it means calling PanelPaint again does not stack
            // a second handler.
            panelLang.Paint -= OnPaintEventHandler;
            panelLang.Paint += OnPaintEventHandler;
            panelLang.Invalidate();
        }
    }
}
