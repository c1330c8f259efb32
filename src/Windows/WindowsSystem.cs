/*
 * Changes Windows settings from toggle controls. Firewall writes or reads one DWORD across two
 * control sets and two firewall profiles. InstallingComponents makes sure the Windows Update
 * service runs. It then starts dism to enable or disable an optional feature according to the
 * toggle, and shows a small borderless window with dism's progress until the process exits. When
 * the change cannot be made, the toggle is flipped back. Global.Height, Global.FormHeight and
 * Global.ComponentsFormOpen are read and updated to place this window above earlier ones.
 */
namespace Windows 
{
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Management;
    using System.ServiceProcess;
    using System.Windows.Forms;
    using System.Diagnostics;
    using System.Text.RegularExpressions;
    using System.Drawing;
    using System.Threading.Tasks;

    class WindowsSystem
    {
        private static List<string> ControlSets = new List<string> { "ControlSet001", "CurrentControlSet" };
        private static List<string> FirewallProfiles = new List<string> { "PublicProfile", "StandardProfile" };
        #region оповещение виндовса
        /// <summary>
        /// With write true, the toggle is written to all four keys. Otherwise the toggle is read
        /// back. A key that cannot be opened, or has no value, counts as unchecked.
        /// </summary>
        public static void Firewall(TogelsMy toggle, bool write) => ControlSets.ForEach(controlSet => FirewallProfiles.ForEach(profile => {
            // When reading, each of the four keys overwrites toggle.Checked in turn. The last key
            // visited, CurrentControlSet with StandardProfile, therefore decides the result.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey($"SYSTEM\\{controlSet}\\Services\\SharedAccess\\Parameters\\FirewallPolicy\\{profile}", true))
            {
                if (write) 
                {
                    // This returns only from this key's lambda, so the remaining keys are still
                    // written.
                    if(key == null) return;
                    key.SetValue("DisableNotifications", toggle.Checked ? 1 : 0);
                }
                else toggle.Checked = key?.GetValue("DisableNotifications")?.ToString() == "1";
            }
        }));
        #endregion

        #region установка компонентов системы
        /// <summary>
        /// Checked requests enabling and unchecked requests disabling. The failure paths below flip
        /// the toggle back.
        /// </summary>
        public static async void InstallingComponents(string feature, TogelsMy toggle)
        {
            // If Windows Update is stopped, WMI sets it to start automatically and starts it. The
            // one-second delay then gives it time to reach Running before the check below.
            using (ManagementObject obj = new ManagementObject("win32_service.name='wuauserv'"))
            {
                if ((string)obj["state"] == "Stopped")
                {
                    using (ManagementBaseObject mp = obj.GetMethodParameters("changestartmode"))
                    {
                        mp["startmode"] = "automatic"; //auto , manuell, disabled
                        obj.InvokeMethod("changestartmode", mp, null);
                    }
                    obj.InvokeMethod("startservice", null);
                }
            }
            await Task.Delay(1000);
            using (ServiceController service = new ServiceController("wuauserv"))
            {
                if (service.Status == ServiceControllerStatus.Running)
                {
                    string text = "", arg = "";
                    if (toggle.Checked)
                    {
                        // Enabling requires a connection. Without one, the toggle is undone and
                        // dism never starts.
                        if (!Internet.Status)
                        {
                            toggle.Checked = !toggle.Checked;
                            Notifications.FormShow(null, Lang.text61, true);
                            return;
                        }
                        System.IO.Directory.CreateDirectory(System.IO.Path.GetTempPath()); //временная папка для компонентов dism
                        text = Lang.Translate("text51");
                        // /all also enables the features this one depends on.
                        arg = "/enable-feature /featurename:" + feature + " /all";
                    }
                    else { text = Lang.Translate("text52"); arg = "/disable-feature /featurename:" + feature; }

                    Form form = new Form()
                    {
                        Name = "Form4",
                        ShowInTaskbar = false,
                        ShowIcon = false,
                        TopMost = true,
                        FormBorderStyle = FormBorderStyle.None,
                        BackColor = Global.FormColor,
                        Opacity = 0,
                        Width = 410,
                        Height = 110
                    };

                    Label labHeader = new Label()
                    {
                        Font = Global.FontComponentsForm,
                        AutoSize = true,
                        ForeColor = Color.White,
                        Text = Global.Name
                    };

                    Label lab = new Label()
                    {
                        Font = Global.FontComponentsForm,
                        AutoSize = true,
                        ForeColor = Color.White,
                    };

                    // cmd /c runs dism and exits when it ends. /norestart keeps dism from
                    // restarting the machine.
                    Process dism = Process.Start(new ProcessStartInfo()
                    {
                        FileName = "cmd",
                        Arguments = "/c dism /english /norestart /online " + arg,
                        UseShellExecute = false,
                        CreateNoWindow = true,
                        RedirectStandardOutput = true
                    });

                    // The output lines are handed to the form's thread, which owns the label.
                    dism.SynchronizingObject = form;

                    dism.OutputDataReceived += (s, a) => 
                    {
                        lab.Text = text;
                        if (a.Data != null)
                        {
                            // Picks the number out of a progress-bar line, so "[====   10.0%   ]"
                            // gives "10.0". Lines with no bracketed percent show just the text.
                            string percent = Regex.Match(a.Data, @"\[\D*(.*?)%.*\]").Groups[1].Value;
                            if (percent != "")
                                lab.Text += $" {percent}%";
                        }
                    };

                    dism.BeginOutputReadLine();

                    form.FormClosing += (s, a) =>
                    {
                        Global.ComponentsFormOpen = false;
                        dism?.Dispose();
                        lab?.Dispose();
                        form?.Dispose();
                    };

                    form.Load += async (s, a) =>
                    {
                        form.Controls.Add(labHeader);
                        form.Controls.Add(lab);

                        // The window goes above the previous one only when that leaves room and
                        // either more than one Notification form or another components window is
                        // open. Otherwise placement restarts at the screen bottom. For example,
                        // with Global.Height 1080 and FormHeight 110, 970 exceeds 110, so Height
                        // becomes 1080 - 120 = 960 and Top becomes 960 - 110 - 50 = 800.
                        if (Global.Height - Global.FormHeight > form.Height)
                        {
                            if (Application.OpenForms.OfType<Notification>().Count() > 1 || Global.ComponentsFormOpen) Global.Height -= Global.FormHeight + 10;
                            else Global.Height = SystemInformation.VirtualScreen.Height;
                        }
                        else Global.Height = SystemInformation.VirtualScreen.Height;

                        form.Left = Global.Width - form.Width - 10;
                        form.Top = Global.Height - form.Height - 50;

                        // This height is stored so the next window can step above this one. The
                        // open flag is cleared again in FormClosing.
                        Global.FormHeight = form.Height;
                        Global.ComponentsFormOpen = true;

                        labHeader.Location = new Point(form.Width / 2 - labHeader.Width / 2, 15);
                        lab.Text = text;
                        lab.Location = new Point(form.Width / 2 - lab.Width / 2 - 20, 60);

                        // The window blinks while dism runs: it fades in by 0.06 per 30 ms (about
                        // 17 steps), holds for 1.5 s, then fades out by 0.1 per 30 ms. The form
                        // clamps Opacity to the 0–1 range, which ends each inner loop. HasExited
                        // is checked only between cycles, so the end is noticed up to about 2.3 s
                        // late.
                        while (!dism.HasExited)
                        {
                            form.Opacity = 0;
                            while (form.Opacity < 1)
                            {
                                await Task.Delay(30);
                                form.Opacity += 0.06;
                            }
                            await Task.Delay(1500);
                            form.Opacity = 1;
                            while (form.Opacity > 0)
                            {
                                await Task.Delay(30);
                                form.Opacity -= 0.1;
                            }
                        }
                        // A failed dism (3010 only asks for a restart) left the feature as it was,
                        // so the toggle goes back.
                        if (dism.ExitCode != 0 && dism.ExitCode != 3010) toggle.Checked = !toggle.Checked;
                        // The final text is re-centred without the 20-pixel shift used for the
                        // progress text.
                        lab.Text = Lang.text69;
                        lab.Location = new Point(form.Width / 2 - lab.Width / 2, 60);
                        await Task.Delay(4000);

                        // Closing runs FormClosing, which disposes dism, the label and the form.
                        form.Close();
                    };
                    form.Show();
                }
                else 
                {
                    // The service did not reach Running within the second, so the toggle is undone
                    // and a notice is shown.
                    toggle.Checked = !toggle.Checked;
                    Notifications.FormShow(null, Lang.text63, true);
                }
            }
        }
        #endregion
    }
}
