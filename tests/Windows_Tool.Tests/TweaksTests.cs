/*
 * Tests of the tweaks and components features, checked through registry values, the scheduled-task
 * entry, child-process output and the program's open forms. The static constructor puts a
 * stubs/bin directory at the front of PATH, so programs started by name are found there first;
 * ComponentsTests forces that constructor to run as well. UpdateCheckTests and ComponentsTests
 * share one DownloadFixture through the Download collection. Each leaves that shared form as it
 * found it: Settings is closed, F.Server is set back to false, and the download label is clicked
 * again.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace Windows_Tool.Tests
{
    public class TweaksTests
    {
        /// <summary>
        /// The task's entry in the registry task cache. The startup test takes its existence to
        /// mean the task is registered.
        /// </summary>
        const string Task = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\Schedule\TaskCache\Tree\Windows Tool";

        static TweaksTests()
        {
            // Tries BaseDirectory/stubs/bin first, then one to seven levels up (i is the number of
            // ../ segments), and takes the first that exists. First throws if none exists. The ':'
            // separator is the Unix PATH form.
            string bin = Enumerable.Range(0, 8).Select(i => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, string.Concat(Enumerable.Repeat("../", i)), "stubs", "bin")))
                .First(Directory.Exists);
            Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        }

        [Fact]
        public void FirewallNotificationsAreWrittenToAllFourKeysAndReadBack()
        {
            // Four keys, ControlSet001 and CurrentControlSet each with a Standard and a Public
            // profile. Values reads -1 wherever the value is missing.
            var keys = new[] { "ControlSet001", "CurrentControlSet" }.SelectMany(set => new[] { "Standard", "Public" }
                .Select(profile => $@"SYSTEM\{set}\Services\SharedAccess\Parameters\FirewallPolicy\{profile}Profile")).ToList();
            int[] Values() => keys.Select(x => { using (var key = Registry.LocalMachine.OpenSubKey(x)) return (int)key.GetValue("DisableNotifications", -1); }).ToArray();
            var system = WindowsSystem.GetInstance;

            system.Firewall(true);
            Assert.Equal(new[] { 1, 1, 1, 1 }, Values());
            Assert.True(system.GetFirewall());
            // keys[3] is CurrentControlSet with PublicProfile. Removing its value alone is enough
            // for GetFirewall to report false.
            using (var key = Registry.LocalMachine.OpenSubKey(keys[3], true)) key.DeleteValue("DisableNotifications");
            Assert.False(system.GetFirewall());

            system.Firewall(false);
            Assert.Equal(new[] { 0, 0, 0, 0 }, Values());
            Assert.False(system.GetFirewall());
        }

        [Fact]
        public void RunAtStartupAddsAndRemovesTheTaskAReopenedSettingsShows()
        {
            // Starts with no task entry; passing false avoids an exception when the entry is
            // already gone.
            Registry.LocalMachine.DeleteSubKeyTree(Task, false);
            var shown = new List<bool>();
            var added = new List<bool>();
            Exception error = null;
            var thread = new Thread(() =>
            {
                EventHandler idle = null;
                idle = (s, e) =>
                {
                    Application.Idle -= idle;
                    var form = Application.OpenForms["Form1"];
                    // Settings is opened three times so that each reading comes from a newly built
                    // form: off at first, on after the first click, off after the second. The
                    // third pass only reads.
                    for (int i = 0; i < 3; i++)
                    {
                        ((Button)form.Controls.Find("buttonSettings", true)[0]).PerformClick();
                        var settings = Application.OpenForms["Settings"];
                        var toggle = (Toggle)settings.Controls.Find("toggleStartSystem", true)[0];
                        shown.Add(toggle.Checked);
                        if (i < 2)
                        {
                            toggle.ClickMouse();
                            // Checked right after each click, so the task entry must already be
                            // added or removed when ClickMouse returns.
                            added.Add(RegValue.GetInstance.KeyCheckNull(Task));
                        }
                        settings.Close();
                    }
                    form.Close();
                };
                Application.Idle += idle;
                // Run as the program itself, so that Settings finds its entry assembly.
                try { AppDomain.CurrentDomain.ExecuteAssembly(typeof(Form1).Assembly.Location); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)));
            Assert.Null(error);
            Assert.Equal(new[] { false, true, false }, shown);
            Assert.Equal(new[] { true, false }, added);
        }

        [Fact]
        public void ExitEndsTheProgramsProcess()
        {
            string exe = typeof(Methods).Assembly.Location;
            // The csharp evaluator loads the program's assembly and calls Exit before it would
            // write 1. Because UseShellExecute is false, the child inherits the PATH set above.
            using (var child = Process.Start(new ProcessStartInfo("csharp", $"\"-r:{exe}\" -e \"Windows_Tool.Methods.GetInstance.Exit(); System.Console.Write(1);\"")
            { UseShellExecute = false, RedirectStandardOutput = true }))
            {
                Assert.True(child.WaitForExit(60000));
                // The output must be only a taskkill-style success line naming the child's own
                // PID. So the 1 is never written, and the child ends with a non-zero code.
                Assert.Equal($"SUCCESS: The process with PID {child.Id} has been terminated.", child.StandardOutput.ReadToEnd().Trim());
                Assert.NotEqual(0, child.ExitCode);
            }
        }

        /// <summary>
        /// Percent takes the whole number before the decimal point of a progress-bar line (20.0%
        /// gives 20). Lines without a bar give an empty string.
        /// </summary>
        [Theory]
        [InlineData("[==========                 20.0%                          ]", "20")]
        [InlineData("[===========================100.0%===========================]", "100")]
        [InlineData("[                            0.0%                           ]", "0")]
        [InlineData("Image Version: 10.0.19045.5131", "")]
        [InlineData("The operation completed successfully.", "")]
        public void DismProgressGivesTheWholePercent(string line, string percent) => Assert.Equal(percent, WindowsSystem.Percent(line));

        /// <summary>
        /// In these cases, names made of letters, digits and hyphens pass. An empty name, or one
        /// with a space, &amp; or double quote, fails.
        /// </summary>
        [Theory]
        [InlineData("NetFx3", true)]
        [InlineData("DirectPlay", true)]
        [InlineData("Microsoft-Windows-Subsystem-Linux", true)]
        [InlineData("", false)]
        [InlineData("netfx3 /quiet", false)]
        [InlineData("netfx3&calc", false)]
        [InlineData("directplay\"", false)]
        public void OnlyAPlainFeatureNameGoesToDism(string name, bool plain) => Assert.Equal(plain, WindowsSystem.FeatureName(name));
    }

    [Collection("Download")]
    public class UpdateCheckTests
    {
        /// <summary>
        /// The fixture shared by the Download collection. If Mapped is false, every test in this
        /// class fails in the constructor.
        /// </summary>
        readonly DownloadFixture F;
        public UpdateCheckTests(DownloadFixture fixture)
        {
            F = fixture;
            Assert.True(F.Mapped, "the release page must come from the stand-in server: run the tests under stubs/with-server");
        }

        /// <summary>
        /// Waits for a modal box, reads its private text field by reflection, then closes it by
        /// setting DialogResult to the given answer. Returns the text it read.
        /// </summary>
        string Answer(DialogResult answer)
        {
            string text = null;
            Assert.True(F.WaitFor(() =>
            {
                var box = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Modal);
                if (box == null) return false;
                text = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.DialogResult = answer;
                return true;
            }));
            return text;
        }

        [Fact]
        public void UpdateCheckSaysNoUpdatesForTheSameVersionAndOffersANewerOne()
        {
            F.Ui(() => F.Get<Button>("buttonSettings").PerformClick());
            var update = F.Ui(() => (Button)Application.OpenForms["Settings"].Controls.Find("buttonUpdate", true)[0]);
            try
            {
                // With the version unchanged the check reports NoUpdated. After F.Server(true) it
                // must offer a newer version, and answering No declines it.
                F.Ui(() => update.PerformClick());
                Assert.Equal(Lang.GetInstance.Translate("NoUpdated"), Answer(DialogResult.OK));
                F.Server(true);
                F.Ui(() => update.PerformClick());
                Assert.Equal(Lang.GetInstance.Translate("UpdatedVersion"), Answer(DialogResult.No));
            }
            finally
            {
                // Done in finally so later tests in the collection find Settings closed and
                // F.Server back to false.
                F.Server(false);
                F.Ui(() => Application.OpenForms["Settings"].Close());
            }
        }
    }

    [Collection("Download")]
    public class ComponentsTests
    {
        readonly DownloadFixture F;
        public ComponentsTests(DownloadFixture fixture)
        {
            F = fixture;
            Assert.True(F.Mapped, "the internet check must reach the stand-in sites: run the tests under stubs/with-server");
            // The stand-in dism on PATH.
            RuntimeHelpers.RunClassConstructor(typeof(TweaksTests).TypeHandle);
        }

        [Fact]
        public void NetFx3ToggleFollowsDismAndStaysWhenDismFails()
        {
            var toggle = F.Get<Toggle>("toggleNet35");
            var progress = F.Form.progressComponents;
            // The v3.5 key is expected to appear and disappear as the toggle installs and removes
            // the feature.
            bool Installed() { using (var key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5")) return key != null; }
            // Runs the action, waits until the shared Installing flag clears, then compares the
            // toggle with the expected state.
            void Run(Action start, bool expected)
            {
                F.Ui(start);
                Assert.True(F.WaitFor(() => !WindowsSystem.GetInstance.Installing));
                Assert.Equal(expected, F.Ui(() => toggle.Checked));
            }
            bool before = F.Ui(() => toggle.Checked);
            // As on Windows under a debugger: a control may only be changed on its own thread.
            Control.CheckForIllegalCrossThreadCalls = true;
            // Shows the tweaks panel. labelDownload is clicked in finally so the shared form
            // returns to the download panel.
            F.ClickLabel(F.Get<Label>("labelTweaks"), MouseButtons.Left);
            try
            {
                Run(() => toggle.ClickMouse(), !before);
                Assert.Equal(!before, Installed());
                // The command cannot install this name, so the toggle must keep its state. The
                // last check also requires that no ErrorWindow is open at the end.
                Run(() => WindowsSystem.GetInstance.InstallingComponents(toggle, progress, "NoSuchFeature"), !before);
                Run(() => toggle.ClickMouse(), before);
                Assert.Equal(before, Installed());
                Assert.False(F.Ui(() => Application.OpenForms.OfType<ErrorWindow>().Any()));
            }
            finally
            {
                // Turned off again so later tests in the collection do not run with cross-thread
                // checks enabled.
                Control.CheckForIllegalCrossThreadCalls = false;
                F.ClickLabel(F.Get<Label>("labelDownload"), MouseButtons.Left);
            }
        }
    }
}
