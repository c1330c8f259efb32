/*
 * Keeps the main window in step with which tool utilities exist on disk. CheckProgram probes a
 * file or folder for each tool. It then sets that tool's button to the localized Start or Download
 * text and shows or hides its Delete button. It also clears the tool's cached version string in
 * the shared Updates instance unless an update is flagged. WhereListButton later picks buttons by
 * that text and by a Tag that equals some label's Text. Tray hides the form to the notification
 * area, ResetBool clears the shared selection flags, and SetProgressBar lets any thread move the
 * progress bar through the UI thread.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Resources;
using System.Security.Principal;
using System.Windows.Forms;

namespace Windows_Tool
{
    public partial class Form1 : FormShadow
    {
        private Form FormSettings;

        private Form FormAbout;

        private BackgroundWorker Bw;

        private bool RestoreOnActivate;

        private bool Min;

        /// <summary>
        /// Read by Tray: while set, the form keeps its taskbar button when sent to the tray.
        /// ResetBool does not touch it.
        /// </summary>
        private bool CheckUpdate;

        /// <summary>
        /// First of the per-item selection flags; every flag from here through CheckOriginSettings
        /// is set back to false together by ResetBool.
        /// </summary>
        private bool CheckDesktop;

        private bool CheckTaskBar;

        private bool CheckPersonalization;

        private bool CheckAvatar;

        private bool CheckStart;

        private bool CheckExplorer;

        private bool CheckSystem;

        private bool CheckSoundPad;

        private bool CheckNetLimiter;

        private bool CheckSandboxie;

        private bool CheckVirtualBox;

        private bool CheckDiscord;

        private bool CheckEpicGames;

        private bool CheckEpicSettings;

        private bool CheckUbisoftGames;

        private bool CheckUbisoftSettings;

        private bool CheckSteam;

        private bool CheckBattle;

        private bool CheckOriginGames;

        private bool CheckOriginSettings;

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Button buttonAllDelete;

        private System.Windows.Forms.Button buttonSelected;

        /// <summary>
        /// Each tool button's Text is set by CheckProgram to either Lang.GetInstance.Start or
        /// Lang.GetInstance.Download, and that text is what WhereListButton compares against its
        /// line argument.
        /// </summary>
        private System.Windows.Forms.Button buttonDirectX;

        private System.Windows.Forms.Button buttonJava;

        private System.Windows.Forms.Button buttonClassicShell;

        private System.Windows.Forms.Button buttonQttabbar;

        private System.Windows.Forms.Button buttonFastPreview;

        private System.Windows.Forms.Button buttonSteam;

        private System.Windows.Forms.Button buttonEpic;

        private System.Windows.Forms.Button buttonUbisoft;

        private System.Windows.Forms.Button buttonDiscord;

        private System.Windows.Forms.Button buttonVirtualBox;

        private System.Windows.Forms.Button buttonSandboxie;

        private System.Windows.Forms.Button buttonKLiteCodec;

        private System.Windows.Forms.Button button7Zip;

        private System.Windows.Forms.Label labelDiscord;

        private System.Windows.Forms.Label labelSave;

        private System.Windows.Forms.Label labelSDIO;

        private System.Windows.Forms.Label labelNVCleanstall;

        private System.Windows.Forms.Label labelDDU;

        private System.Windows.Forms.Label labelDirectX;

        private System.Windows.Forms.Label labelSteam;

        private System.Windows.Forms.Label labelEpic;

        private System.Windows.Forms.Label labelUbisoft;

        private System.Windows.Forms.Label labelVirtualBox;

        private System.Windows.Forms.Label labelJava;

        private System.Windows.Forms.Label labelSandboxie;

        private System.Windows.Forms.Label labelMiscellaneous;

        private System.Windows.Forms.Label labelLaunchers;

        private System.Windows.Forms.Label labelClassicShell;

        private System.Windows.Forms.Label labelQttabbar;

        private System.Windows.Forms.Label labelFastPreview;

        private System.Windows.Forms.Label labelCustomization;

        private System.Windows.Forms.Label labelUtilities;

        private System.Windows.Forms.Label labelAutoStart;

        private System.Windows.Forms.Label labelTweaks;

        private System.Windows.Forms.Label labelKLiteCodec;

        private System.Windows.Forms.Label label7Zip;

        private System.Windows.Forms.Label labelThemePatcher;

        private System.Windows.Forms.Button buttonThemePatcher;

        private System.Windows.Forms.Panel panelUtilities2;

        private System.Windows.Forms.Button buttonDirectXOffline;

        private System.Windows.Forms.Label labelDirectXOffline;

        private System.Windows.Forms.Label labelVCRedist;

        private System.Windows.Forms.Button buttonVCRedist;

        private System.Windows.Forms.Panel panelDownload;

        private System.Windows.Forms.Panel panelHead;

        private System.Windows.Forms.Button buttonAbout;

        private System.Windows.Forms.Button buttonSettings;

        private System.Windows.Forms.Button buttonTray;

        private System.Windows.Forms.Button buttonMin;

        private System.Windows.Forms.Button buttonClose;

        private System.Windows.Forms.Label labelHead;

        private System.Windows.Forms.Panel panelMain;

        private System.Windows.Forms.Label labelDownload;

        private System.Windows.Forms.Button buttonDDU;

        private System.Windows.Forms.Button buttonNVCleanstall;

        private System.Windows.Forms.Button buttonSDIO;

        private System.Windows.Forms.Label labelProgress;

        private System.Windows.Forms.Panel panelTools;

        /// <summary>
        /// Public, unlike the other controls, so code outside this form can reach this bar
        /// directly.
        /// </summary>
        public System.Windows.Forms.ProgressBar progressComponents;

        private System.Windows.Forms.Panel panelSave;

        private System.Windows.Forms.Panel panelTweaks;

        private System.Windows.Forms.Button buttonImport;

        private System.Windows.Forms.Button buttonExport;

        private Toggle toggleOriginSettings;

        private Toggle toggleOriginGames;

        private Toggle toggleBattleNet;

        private Toggle toggleSteam;

        private Toggle toggleUbisoftSettings;

        private Toggle toggleUbisoftGames;

        private Toggle toggleEpicSettings;

        private Toggle toggleEpicGames;

        private Toggle toggleDiscord;

        private Toggle toggleVirtualBox;

        private Toggle toggleSandboxie;

        private Toggle toggleNetLimiter;

        private Toggle toggleSoundPad;

        private System.Windows.Forms.Label labelOriginSettings;

        private System.Windows.Forms.Label labelOriginGames;

        private System.Windows.Forms.Label labelBattleNet;

        private System.Windows.Forms.Label labelSteamSave;

        private System.Windows.Forms.Label labelUbisoftSettings;

        private System.Windows.Forms.Label labelUbisoftGames;

        private System.Windows.Forms.Label labelEpicSettings;

        private System.Windows.Forms.Label labelEpicGames;

        private System.Windows.Forms.Label labelDiscordSave;

        private System.Windows.Forms.Label labelVirtualBoxSave;

        private System.Windows.Forms.Label labelSandboxieSave;

        private System.Windows.Forms.Label labelNetLimiter;

        private System.Windows.Forms.Label labelSoundPad;

        private Toggle toggleStart;

        private Toggle toggleAvatar;

        private Toggle togglePersonalization;

        private Toggle toggleTaskBar;

        private Toggle toggleDesktop;

        private System.Windows.Forms.Label labelStart;

        private System.Windows.Forms.Label labelAvatar;

        private System.Windows.Forms.Label labelPersonalization;

        private System.Windows.Forms.Label labelTaskBar;

        private System.Windows.Forms.Label labelDesktop;

        private System.Windows.Forms.Label labelAllSave;

        private Toggle toggleExplorer;

        private System.Windows.Forms.Label labelExplorer;

        private Toggle toggleDirectPlay;

        private Toggle toggleNet35;

        private Toggle toggleRemoveMessage;

        private System.Windows.Forms.Label labelDirectPlay;

        private System.Windows.Forms.Label labelNet35;

        private System.Windows.Forms.Label labelOffOn;

        private System.Windows.Forms.Label labelComponents;

        private System.Windows.Forms.Label labelRemoveMessage;

        private System.Windows.Forms.Button SwitchRight;

        /// <summary>
        /// Each Delete button from here through DeleteSDIO has a region in CheckProgram that shows
        /// it when its tool's file or folder is found and hides it otherwise.
        /// </summary>
        private System.Windows.Forms.Button DeleteDirectX;

        private System.Windows.Forms.Button DeleteKLiteCodec;

        private System.Windows.Forms.Button Delete7Zip;

        private System.Windows.Forms.Button DeleteVCRedist;

        private System.Windows.Forms.Button DeleteDirectXOffline;

        private System.Windows.Forms.Button DeleteJava;

        private System.Windows.Forms.Button DeleteSandboxie;

        private System.Windows.Forms.Button DeleteVirtualBox;

        private System.Windows.Forms.Button DeleteDiscord;

        private System.Windows.Forms.Button DeleteUbisoft;

        private System.Windows.Forms.Button DeleteEpic;

        private System.Windows.Forms.Button DeleteSteam;

        private System.Windows.Forms.Button DeleteThemePatcher;

        private System.Windows.Forms.Button DeleteFastPreview;

        private System.Windows.Forms.Button DeleteQttabbar;

        private System.Windows.Forms.Button DeleteClassicShell;

        private System.Windows.Forms.Button DeleteDDU;

        private System.Windows.Forms.Button DeleteNVCleanstall;

        private System.Windows.Forms.Button DeleteSDIO;

        private System.Windows.Forms.Panel panelUtilities;

        private Toggle toggleAutoStart;

        private System.Windows.Forms.Panel panelPath;

        private System.Windows.Forms.Button buttonDeleteSaves;

        private System.Windows.Forms.Label labelPath;

        private System.Windows.Forms.Button SwitchLeft;

        /// <summary>
        /// Written through SetProgressBar, which moves the assignment onto the UI thread so callers
        /// on other threads can update it.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar;

        private Toggle toggleSystem;

        private System.Windows.Forms.Label labelSystem;

        /// <summary>
        /// Hides the form into the notification area by making it transparent, minimizing it,
        /// switching to a tool-window border and then showing NotifyIcon. Bringing the window back
        /// means undoing each of these property changes, since nothing here stores the previous
        /// values.
        /// </summary>
        private void Tray()
        {
            // Zero opacity makes the form fully transparent first, so it stays invisible while the
            // later state and border changes are applied.
            Opacity = 0.0;
            // With CheckUpdate set the taskbar button is kept; otherwise it is removed and the
            // tray icon is left as the visible entry.
            if (!CheckUpdate)
            {
                ShowInTaskbar = false;
            }
            WindowState = FormWindowState.Minimized;
            // A tool-window border keeps the form out of the Alt+Tab list, which Windows applies
            // to tool windows.
            FormBorderStyle = FormBorderStyle.SizableToolWindow;
            // The tray icon is shown last, after the window has already been hidden.
            NotifyIcon.Visible = true;
        }

        /// <summary>
        /// Clears only the backup and restore selection flags. RestoreOnActivate, Min and CheckUpdate are
        /// left as they are, so a reset does not change the tray or update behaviour.
        /// </summary>
        private void ResetBool()
        {
            CheckDesktop = false;
            CheckTaskBar = false;
            CheckPersonalization = false;
            CheckAvatar = false;
            CheckStart = false;
            CheckExplorer = false;
            CheckSystem = false;
            CheckSoundPad = false;
            CheckNetLimiter = false;
            CheckSandboxie = false;
            CheckVirtualBox = false;
            CheckDiscord = false;
            CheckEpicGames = false;
            CheckEpicSettings = false;
            CheckUbisoftGames = false;
            CheckUbisoftSettings = false;
            CheckSteam = false;
            CheckBattle = false;
            CheckOriginGames = false;
            CheckOriginSettings = false;
        }

        private void LocationTogLab(Toggle oldToggle, Label oldLabel, ref Toggle toggle, ref Label label)
        {
            // Places toggle one and a half heights below oldToggle in the same column. Example:
            // oldToggle at Y 100 with Height 21 gives 100 + 21 + 21/2 = 100 + 21 + 10 = 131,
            // because integer division drops the half pixel.
            toggle.Location = new System.Drawing.Point(oldToggle.Location.X, oldToggle.Location.Y + oldToggle.Height + oldToggle.Height / 2);
            // Reads toggle.Location, so the toggle must be moved before this line. With the
            // example above the label lands at Y 129, two pixels above the toggle, in oldLabel's
            // column.
            label.Location = new System.Drawing.Point(oldLabel.Location.X, toggle.Location.Y - 2);
        }

        /// <summary>
        /// Check additional applications
        /// </summary>
        private void CheckProgram()
        {
            #region SDIO

            // Each region below repeats one pattern: probe the disk for the tool, then set the
            // button Text and Delete visibility. SDIO counts as present when its folder exists,
            // not a file.
            if (SystemFile.GetInstance.DirectoryCheck(NameGet.GetInstance.GetFolderSDIO))
            {
                // Present tool: the cached version string is kept only while UpdateSDIO is set,
                // otherwise it is emptied. Together with the else branch, a version string
                // survives only when the tool exists and an update is flagged.
                Updates.GetInstance.VersionSDIO = (Updates.GetInstance.UpdateSDIO) ? Updates.GetInstance.VersionSDIO : "";
                buttonSDIO.Text = Lang.GetInstance.Start;
                DeleteSDIO.Visible = true;
            }
            else
            {
                // A missing tool always has its version cleared, whatever the update flag says.
                Updates.GetInstance.VersionSDIO = "";
                buttonSDIO.Text = Lang.GetInstance.Download;
                DeleteSDIO.Visible = false;
            }
            #endregion

            #region NVCleanstall

            // NVCleanstall is detected by one file path, with the same keep-or-clear rule for its
            // version.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathNVCleanstall))
            {
                Updates.GetInstance.VersionNVCleanstall = (Updates.GetInstance.UpdateNVCleanstall) ? Updates.GetInstance.VersionNVCleanstall : "";
                buttonNVCleanstall.Text = Lang.GetInstance.Start;
                DeleteNVCleanstall.Visible = true;
            }
            else
            {
                Updates.GetInstance.VersionNVCleanstall = "";
                buttonNVCleanstall.Text = Lang.GetInstance.Download;
                DeleteNVCleanstall.Visible = false;
            }

            #endregion

            #region DDU

            // DDU, like SDIO and VCRedist, is detected by folder existence rather than by a file.
            if (SystemFile.GetInstance.DirectoryCheck(NameGet.GetInstance.GetPathFolderDDU))
            {
                Updates.GetInstance.VersionDDU = (Updates.GetInstance.UpdateDDU) ? Updates.GetInstance.VersionDDU : "";
                buttonDDU.Text = Lang.GetInstance.Start;
                DeleteDDU.Visible = true;
            }
            else
            {
                Updates.GetInstance.VersionDDU = "";
                buttonDDU.Text = Lang.GetInstance.Download;
                DeleteDDU.Visible = false;
            }
            #endregion

            #region DirectX
            // DirectX keeps no version in Updates, so only the button text and Delete visibility
            // change here.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathDirectX))
            {
                buttonDirectX.Text = Lang.GetInstance.Start;
                DeleteDirectX.Visible = true;
            }
            else
            {
                buttonDirectX.Text = Lang.GetInstance.Download;
                DeleteDirectX.Visible = false;
            }
            #endregion

            #region VCRedist
            // VCRedist is detected by its folder. The else branch sets the text before clearing
            // the version; the two assignments are independent, so their order has no effect.
            if (SystemFile.GetInstance.DirectoryCheck(NameGet.GetInstance.FolderVCRedist))
            {
                Updates.GetInstance.VersionVCRedist = (Updates.GetInstance.UpdateVCRedist) ? Updates.GetInstance.VersionVCRedist : "";
                buttonVCRedist.Text = Lang.GetInstance.Start;
                DeleteVCRedist.Visible = true;
            }
            else
            {
                buttonVCRedist.Text = Lang.GetInstance.Download;
                Updates.GetInstance.VersionVCRedist = "";
                DeleteVCRedist.Visible = false;
            }

            #endregion

            #region 7Zip
            // 7Zip follows the file-based pattern with the keep-or-clear rule on Version_7Zip
            // driven by Update_7Zip.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPath7Zip))
            {
                Updates.GetInstance.Version_7Zip = (Updates.GetInstance.Update_7Zip) ? Updates.GetInstance.Version_7Zip : "";
                button7Zip.Text = Lang.GetInstance.Start;
                Delete7Zip.Visible = true;
            }
            else
            {
                button7Zip.Text = Lang.GetInstance.Download;
                Updates.GetInstance.Version_7Zip = "";
                Delete7Zip.Visible = false;
            }

            #endregion

            #region KLiteCodec
            // KLiteCodec uses the same file check and version rule, keyed on UpdateKLiteCodec.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathKLiteCodec))
            {
                Updates.GetInstance.VersionKLiteCodec = (Updates.GetInstance.UpdateKLiteCodec) ? Updates.GetInstance.VersionKLiteCodec : "";
                buttonKLiteCodec.Text = Lang.GetInstance.Start;
                DeleteKLiteCodec.Visible = true;
            }
            else
            {
                buttonKLiteCodec.Text = Lang.GetInstance.Download;
                Updates.GetInstance.VersionKLiteCodec = "";
                DeleteKLiteCodec.Visible = false;
            }

            #endregion

            #region Java
            // Java uses the same file check and version rule, keyed on UpdateJava.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathJava))
            {
                Updates.GetInstance.VersionJava = (Updates.GetInstance.UpdateJava) ? Updates.GetInstance.VersionJava : "";
                buttonJava.Text = Lang.GetInstance.Start;
                DeleteJava.Visible = true;
            }
            else
            {
                buttonJava.Text = Lang.GetInstance.Download;
                Updates.GetInstance.VersionJava = "";
                DeleteJava.Visible = false;
            }

            #endregion

            #region DirectXOffline
            // Offline DirectX counts as present only when both the folder and DXSETUP exist. &&
            // short-circuits, so a missing folder skips the file probe. A folder without DXSETUP
            // still shows Download and hides Delete.
            if (SystemFile.GetInstance.DirectoryCheck(NameGet.GetInstance.GetPathFolderDirectX) && SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathDXSETUP))
            {
                buttonDirectXOffline.Text = Lang.GetInstance.Start;
                DeleteDirectXOffline.Visible = true;
            }
            else
            {
                buttonDirectXOffline.Text = Lang.GetInstance.Download;
                DeleteDirectXOffline.Visible = false;
            }

            #endregion

            #region ClassicShell
            // From here through VirtualBox, apart from Theme_Patcher, the tools carry no version
            // state; only text and Delete visibility change.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathClassicShell))
            {
                buttonClassicShell.Text = Lang.GetInstance.Start;
                DeleteClassicShell.Visible = true;
            }
            else
            {
                buttonClassicShell.Text = Lang.GetInstance.Download;
                DeleteClassicShell.Visible = false;
            }

            #endregion

            #region Qttabbar
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathQttabbar))
            {
                buttonQttabbar.Text = Lang.GetInstance.Start;
                DeleteQttabbar.Visible = true;
            }
            else
            {
                buttonQttabbar.Text = Lang.GetInstance.Download;
                DeleteQttabbar.Visible = false;
            }

            #endregion

            #region FastPreview
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathFastPreview))
            {
                buttonFastPreview.Text = Lang.GetInstance.Start;
                DeleteFastPreview.Visible = true;
            }
            else
            {
                buttonFastPreview.Text = Lang.GetInstance.Download;
                DeleteFastPreview.Visible = false;
            }
            #endregion

            #region Theme_Patcher
            // Theme_Patcher applies the same keep-or-clear version rule as SDIO, driven by
            // UpdateThemePatcher.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathThemePatcher))
            {
                Updates.GetInstance.VersionThemePatcher = Updates.GetInstance.UpdateThemePatcher ? Updates.GetInstance.VersionThemePatcher : "";
                buttonThemePatcher.Text = Lang.GetInstance.Start;
                DeleteThemePatcher.Visible = true;
            }
            else
            {
                buttonThemePatcher.Text = Lang.GetInstance.Download;
                Updates.GetInstance.VersionThemePatcher = "";
                DeleteThemePatcher.Visible = false;
            }
            #endregion

            #region Steam
            // The launcher and app regions (Steam through VirtualBox) each test one file path and
            // touch no Updates fields.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathSteam))
            {
                buttonSteam.Text = Lang.GetInstance.Start;
                DeleteSteam.Visible = true;
            }
            else
            {
                buttonSteam.Text = Lang.GetInstance.Download;
                DeleteSteam.Visible = false;
            }
            #endregion

            #region Epic
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathEpic))
            {
                buttonEpic.Text = Lang.GetInstance.Start;
                DeleteEpic.Visible = true;
            }
            else
            {
                buttonEpic.Text = Lang.GetInstance.Download;
                DeleteEpic.Visible = false;
            }

            #endregion

            #region Ubisoft

            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathUbisoft))
            {
                buttonUbisoft.Text = Lang.GetInstance.Start;
                DeleteUbisoft.Visible = true;
            }
            else
            {
                buttonUbisoft.Text = Lang.GetInstance.Download;
                DeleteUbisoft.Visible = false;
            }
            #endregion

            #region Discord

            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathDiscord))
            {
                buttonDiscord.Text = Lang.GetInstance.Start;
                DeleteDiscord.Visible = true;
            }
            else
            {
                buttonDiscord.Text = Lang.GetInstance.Download;
                DeleteDiscord.Visible = false;
            }

            #endregion

            #region VirtualBox

            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathVirtualBox))
            {
                buttonVirtualBox.Text = Lang.GetInstance.Start;
                DeleteVirtualBox.Visible = true;
            }
            else
            {
                buttonVirtualBox.Text = Lang.GetInstance.Download;
                DeleteVirtualBox.Visible = false;
            }

            #endregion

            #region Sandboxie

            // Sandboxie is the last region; its version is kept only when the file is present and
            // UpdateSandboxie is set.
            if (SystemFile.GetInstance.FileCheck(NameGet.GetInstance.GetPathSandboxie))
            {
                Updates.GetInstance.VersionSandboxie = Updates.GetInstance.UpdateSandboxie ? Updates.GetInstance.VersionSandboxie : "";
                buttonSandboxie.Text = Lang.GetInstance.Start;
                DeleteSandboxie.Visible = true;
            }
            else
            {
                buttonSandboxie.Text = Lang.GetInstance.Download;
                Updates.GetInstance.VersionSandboxie = "";
                DeleteSandboxie.Visible = false;
            }
            #endregion
        }

        /// <summary>
        /// Returns, in the order of buttons, those whose Text equals line and whose Tag equals the
        /// Text of at least one label. Each button is added at most once even when several labels
        /// match, because Any stops at the first hit. Empty buttons or labels give an empty list.
        /// </summary>
        private List<Button> WhereListButton(IEnumerable<Button> buttons, IEnumerable<Label> labels, string line)
        {
            var result = new List<Button>();
            // (string)but.Tag throws InvalidCastException for a non-string Tag. A null Tag becomes
            // null and matches no label with non-null Text. Example: with line equal to
            // Lang.GetInstance.Download, only buttons still offering a download pass the first
            // filter, and of those only the ones whose Tag equals some label's Text are kept.
            buttons.Where(x => x.Text == line).ToList().ForEach(but => { if (labels.Any(lab => (string)but.Tag == lab.Text)) result.Add(but); });
            return result;
        }

        /// <summary>
        /// Sets progressBar.Value through Invoke, so a worker thread such as a BackgroundWorker's
        /// DoWork can call it. The caller blocks until the UI thread has run the assignment; called
        /// on the UI thread, the delegate simply runs in place.
        /// </summary>
        public void SetProgressBar(int value)
        {
            // Invoke requires the form's window handle. Calling before the handle is created, or
            // after the form is disposed, throws instead of updating the bar.
            Invoke((MethodInvoker)delegate
            {
                // value must lie within progressBar.Minimum..Maximum, or the setter throws
                // ArgumentOutOfRangeException, which Invoke passes back to the calling thread.
                // Example: with the default 0..100 range, 50 shows half and 101 throws.
                progressBar.Value = value;
            });
        }

    }
}
