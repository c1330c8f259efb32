/*
 * Start-up and shared-state checks for the program. One test runs the real entry point on an STA
 * thread and inspects the main form through an Application.Idle hook. The rest call the singletons
 * (Windows, Lang, RegValue, Colors) and the static helpers SugarLabel and Description directly.
 * Several tests write to HKLM and HKCU and then restore what they changed, because later tests
 * read the same keys and singletons. The assembly attribute turns off parallel runs so these
 * writes never interleave.
 */
using Microsoft.Win32;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Windows_Tool;
using Windows_Tool.Save;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Windows_Tool.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Creates the CurrentVersion key if it is missing and overwrites the three values that the
        /// version check is given. An int is passed for UBR, so it is stored as a DWORD.
        /// </summary>
        static void SetVersion(string product, string build, int ubr)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion"))
            {
                key.SetValue("ProductName", product);
                key.SetValue("CurrentBuild", build);
                key.SetValue("UBR", ubr);
            }
        }

        [Fact]
        public void ProgramOpensForm1WithItsPanels()
        {
            // With build 19045 and UBR 5131 this test expects New10 to be true, while the theory
            // below uses UBR 1 and expects it false.
            SetVersion("Windows 10 Pro", "19045", 5131);
            Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.MyPath).SetValue("PathDownload", Path.GetTempPath());
            string[] panels = null;
            Exception error = null;
            // Main runs its message loop on this thread, which is set to STA before Start because
            // WinForms forms need it.
            var thread = new Thread(() =>
            {
                EventHandler idle = null;
                // Fires when the loop first goes idle, after Form1 is up. It unsubscribes first so
                // that later idle events do nothing, and closing the form ends Main's loop so the
                // thread can finish.
                idle = (s, e) =>
                {
                    Application.Idle -= idle;
                    var form = Application.OpenForms["Form1"];
                    panels = form.Controls.OfType<Panel>().Select(x => x.Name).ToArray();
                    form.Close();
                };
                Application.Idle += idle;
                // Main is static and non-public, so it is found by reflection. Any exception it
                // throws arrives wrapped in a TargetInvocationException and is kept for the
                // assertion instead of ending the thread.
                try { typeof(Form1).Assembly.GetType("Windows_Tool.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null); }
                catch (Exception ex) { error = ex; }
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // The 60-second bound makes a form that never closes fail the test instead of hanging
            // it.
            Assert.True(thread.Join(TimeSpan.FromSeconds(60)));
            Assert.Null(error);
            Assert.Equal(@"HKEY_CURRENT_USER\Software\Windows Tool", RegValue.GetInstance.BasicKey.Name, ignoreCase: true);
            Assert.Equal(Windows.Release._10, Windows.GetInstance.Now);
            Assert.True(Windows.GetInstance.New10);
            // The names are sorted so the result does not depend on the order in which the form
            // adds its panels.
            Assert.Equal(new[] { "panelDownload", "panelHead", "panelMain", "panelSave", "panelTweaks" }, panels.OrderBy(x => x));
        }

        /// <summary>
        /// The build number decides the release: 22631 is expected to give 11 even though
        /// ProductName says Windows 10. Casting Now to int relies on each Release value equalling
        /// its version number.
        /// </summary>
        [Theory]
        [InlineData("Windows 7 Ultimate", "7601", 7)]
        [InlineData("Windows 8.1 Pro", "9600", 8)]
        [InlineData("Windows 10 Pro", "19044", 10)]
        [InlineData("Windows 10 Pro", "22631", 11)]
        public void CheckTellsWindowsVersionsApart(string product, string build, int expected)
        {
            // The seeded version is put back for the groups that run after this one.
            object[] seeded = new[] { "ProductName", "CurrentBuild", "UBR" }.Select(x => Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Microsoft\Windows NT\CurrentVersion", x, null)).ToArray();
            SetVersion(product, build, 1);
            try
            {
                // Builds a fresh instance through the non-public constructor, so Check reads the
                // new values without touching the shared GetInstance object.
                var windows = (Windows)Activator.CreateInstance(typeof(Windows), true);
                windows.Check();
                Assert.Equal(expected, (int)windows.Now);
                Assert.False(windows.New10);
            }
            finally { SetVersion((string)seeded[0], (string)seeded[1], (int)seeded[2]); }
        }

        [Fact]
        public void LangTakesTheTableOfTheSavedLanguage()
        {
            // Points the shared key at the program's own path so the language is saved there.
            RegValue.GetInstance.BasicKey = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.MyPath);
            string saved = RegValue.GetInstance.Language;
            try
            {
                // Translate is called after each change, so it must read the saved language on
                // every call. An unknown culture such as de-DE gives the word back unchanged.
                RegValue.GetInstance.Language = Lang.UA;
                Assert.Equal("Налаштування", Lang.GetInstance.Translate("Settings"));
                RegValue.GetInstance.Language = Lang.RU;
                Assert.Equal("Настройки", Lang.GetInstance.Translate("Settings"));
                RegValue.GetInstance.Language = "de-DE";
                Assert.Equal("Settings", Lang.GetInstance.Translate("Settings"));
            }
            finally { RegValue.GetInstance.Language = saved; }
        }

        [Fact]
        public void SettingsAreWrittenAndReadBackThroughTheKey()
        {
            // Uses a separate key so the program's real settings stay untouched. At the end that
            // key is deleted and BasicKey is reset, because every later test uses BasicKey.
            RegValue.GetInstance.BasicKey = Registry.CurrentUser.CreateSubKey(@"Software\Windows Tool Tests");
            RegValue.GetInstance.DarkTheme = true;
            RegValue.GetInstance.PathBackup = @"D:\Backups";
            Assert.True(RegValue.GetInstance.DarkTheme);
            // Unwritten values fall back to defaults: CheckUpdate reads false and NotOneMonitor
            // reads true, and an explicit 1 then turns NotOneMonitor false.
            Assert.False(RegValue.GetInstance.CheckUpdate);
            Assert.Equal(@"D:\Backups", RegValue.GetInstance.PathBackup);
            Assert.True(RegValue.GetInstance.NotOneMonitor);
            RegValue.GetInstance.BasicKey.SetValue("NotOneMonitor", 1);
            Assert.False(RegValue.GetInstance.NotOneMonitor);
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Windows Tool Tests");
            RegValue.GetInstance.BasicKey = Registry.CurrentUser.CreateSubKey(RegPath.GetInstance.MyPath);
        }

        [Fact]
        public void ThemeSwitchChangesThePaletteButNotTheStateColours()
        {
            var colors = Colors.GetInstance;
            // Colors is a singleton, so the current theme is saved here and put back at the end.
            bool dark = colors.DarkTheme;
            colors.DarkTheme = false;
            var light = new[] { colors.Back, colors.Fore, colors.Enable, colors.NoSupport };
            colors.DarkTheme = true;
            Assert.NotEqual(light[0], colors.Back);
            Assert.NotEqual(light[1], colors.Fore);
            // Only Back and Fore follow the theme. The state colours Enable and NoSupport stay the
            // same in both.
            Assert.Equal(light[2], colors.Enable);
            Assert.Equal(light[3], colors.NoSupport);
            colors.DarkTheme = dark;
        }

        [Fact]
        public void LabelsAreSelectedAndRecolouredByTheirState()
        {
            var c = Colors.GetInstance;
            var panel = new Panel();
            var inner = new Panel();
            Label plain = new Label(), selected = new Label(), unsupported = new Label { ForeColor = c.NoSupport }, nested = new Label();
            panel.Controls.AddRange(new Control[] { plain, selected, unsupported, inner });
            inner.Controls.Add(nested);
            // LabelColor toggles a label: one not in Enable becomes Enable, and one already in
            // Enable goes back to Fore.
            SugarLabel.LabelColor(selected);
            Assert.Equal(c.Enable, selected.ForeColor);
            // RefreshColor also reaches the label inside the inner panel. It resets plain labels
            // to Fore and leaves Enable and NoSupport labels as they are.
            SugarLabel.RefreshColor(panel);
            Assert.Equal(new[] { c.Fore, c.Enable, c.NoSupport, c.Fore }, new[] { plain.ForeColor, selected.ForeColor, unsupported.ForeColor, nested.ForeColor });
            SugarLabel.LabelColor(selected);
            Assert.Equal(c.Fore, selected.ForeColor);

            var header = new Label();
            var group = new[] { plain, selected }.ToList();
            // LabelColorAll switches the header and the whole group together: the first call sets
            // all of them to Enable, the second back to Fore.
            SugarLabel.LabelColorAll(header, group);
            Assert.All(group.Append(header), x => Assert.Equal(c.Enable, x.ForeColor));
            SugarLabel.LabelColorAll(header, group);
            Assert.All(group.Append(header), x => Assert.Equal(c.Fore, x.ForeColor));
        }

        [Fact]
        public void DescriptionStaysInsideTheWindow()
        {
            // Worked numbers for a 760x360 area, a 200x50 description and a 60x30 control. At
            // (100,100) the description sits 4 below the control: 100+30+4=134. At y=300, placing
            // it below would end at 384, past 360, so it goes above at 300-50-4=246. At x=700 it
            // would end at 900, so x is pulled back to 760-200=560.
            var area = new Size(760, 360);
            Assert.Equal(new Point(100, 134), Description.Place(area, new Size(200, 50), new Point(100, 100), new Size(60, 30)));
            Assert.Equal(new Point(100, 246), Description.Place(area, new Size(200, 50), new Point(100, 300), new Size(60, 30)));
            Assert.Equal(new Point(560, 134), Description.Place(area, new Size(200, 50), new Point(700, 100), new Size(60, 30)));
        }
    }
}
