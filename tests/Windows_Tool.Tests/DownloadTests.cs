/*
 * Runs the real Form1 against a local HTTP server started from stubs/server.py. DownloadFixture is
 * shared by every test in the "Download" collection: it points the program's download folder at a
 * fresh temp folder, starts the server, runs the program's entry point on its own STA thread and
 * waits for Form1 to show. Tests act only through the fixture. Ui marshals clicks and reads onto
 * the form's thread, WaitFor polls for results, and programs the downloads start are counted from
 * the started.log that the downloaded files append to. Server(true) restarts the server in its
 * --newer mode for update tests, and Stop leaves it down to provoke connection failures.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Xunit;

namespace Windows_Tool.Tests
{
    /// <summary>
    /// Form1 running on its own thread against the stand-in server, which the tests start and
    /// stop. The run must go through stubs/with-server (host names and certificate).
    /// </summary>
    public sealed class DownloadFixture : IDisposable
    {
        /// <summary>
        /// Tries 0 to 7 levels of "../" above the test binaries and takes the first folder holding
        /// stubs/server.py; First throws when none does, so the fixture cannot be built outside the
        /// repository tree.
        /// </summary>
        static readonly string Root = Enumerable.Range(0, 8).Select(i => Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, string.Concat(Enumerable.Repeat("../", i)))))
            .First(x => File.Exists(Path.Combine(x, "stubs", "server.py")));
        /// <summary>
        /// Same folder and fallback as the installer program uses, so each run of a downloaded file
        /// adds one line here.
        /// </summary>
        static readonly string Log = Path.Combine(Environment.GetEnvironmentVariable("WT_STUBS") ?? "/tmp/wt-stubs", "started.log");
        /// <summary>
        /// A new folder for each fixture, so runs never see each other's downloads.
        /// </summary>
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "wt-download-" + Guid.NewGuid().ToString("N"));
        public Form1 Form;
        Process server;
        static readonly string[] Settings = { "PathDownload", "AutoStart", "CheckUpdate" };
        /// <summary>
        /// One value per Settings entry, read before the test values are written; null means the
        /// value did not exist, and Dispose then deletes it again.
        /// </summary>
        readonly object[] saved;
        public readonly bool Mapped;

        public DownloadFixture()
        {
            // True only when every address of github.com is loopback, so requests reach the local
            // server; a resolution that throws leaves it false.
            try { Mapped = System.Net.Dns.GetHostAddresses("github.com").All(System.Net.IPAddress.IsLoopback); } catch { }
            // Unmapped, the rest is skipped, Dispose does nothing and each test fails in the
            // DownloadTests constructor.
            if (!Mapped) return;
            Directory.CreateDirectory(Dir);
            using (var key = Registry.CurrentUser.CreateSubKey(Save.RegPath.GetInstance.MyPath))
            {
                saved = Settings.Select(x => key.GetValue(x)).ToArray();
                key.SetValue("PathDownload", Dir);
                key.SetValue("AutoStart", false);
                key.SetValue("CheckUpdate", false);
                // Drops stored update flags and versions so that Update* state left by earlier
                // runs cannot show up in these tests.
                key.GetValueNames().Where(x => x.StartsWith("Update") || x.StartsWith("Version")).ToList().ForEach(x => key.DeleteValue(x));
            }
            Server(false);
            // ExecuteAssembly runs the program's Main in this AppDomain, so its singletons (Lang,
            // HTTP, NameGet, Updates) are the same objects the tests call; the thread is a
            // background thread so it cannot keep the test process alive.
            var thread = new Thread(() => AppDomain.CurrentDomain.ExecuteAssembly(typeof(Form1).Assembly.Location)) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            // Polls up to 600 times, 100 ms apart (about a minute), until Form1 is in OpenForms
            // with a handle and visible; the handle is checked first because Invoke needs it, and
            // if the form never appears Form stays null and the Ui call below throws.
            for (int i = 0; i < 600 && !(Form != null && Form.IsHandleCreated && Ui(() => Form.Visible)); i++, Thread.Sleep(100))
                Form = Application.OpenForms["Form1"] as Form1;
            // These keep the Form1 open when first used, which may be an earlier test's, now closed.
            const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.Instance;
            typeof(Notification).GetField("Form1", flags).SetValue(null, Form);
            typeof(ErrorWindow).GetField("Form1", flags).SetValue(null, Form);
            typeof(HTTP).GetField("Form1", flags).SetValue(HTTP.GetInstance, Form);
            // Mono posts every await's continuation through one control made on the process's first
            // UI thread, which may also be an earlier test's.
            Ui(() =>
            {
                var control = new Control();
                control.CreateControl();
                // The control is made inside Ui, so its handle belongs to this form's thread; the
                // ?. skips the assignment when the runtime has no such field.
                typeof(WindowsFormsSynchronizationContext).GetField("invoke_control", flags)?.SetValue(null, control);
            });
        }

        public void Server(bool newer)
        {
            Stop();
            server = Process.Start(new ProcessStartInfo("python3", $"\"{Root}/stubs/server.py\"" + (newer ? " --newer" : "")) { UseShellExecute = false });
            for (int i = 0; i < 600; i++, Thread.Sleep(100))
                try { new TcpClient("127.0.0.1", 443).Close(); return; } catch (SocketException) { }
        }

        public void Stop()
        {
            if (server == null) return;
            // WaitForExit makes sure port 443 is free before Server starts the next one.
            server.Kill();
            server.WaitForExit();
            server = null;
        }

        /// <summary>
        /// Invoke runs the delegate on the form's UI thread and blocks until it ends; an exception
        /// thrown inside comes back to the caller.
        /// </summary>
        public T Ui<T>(Func<T> f) => (T)Form.Invoke(f);
        public void Ui(Action a) => Form.Invoke(a);
        /// <summary>
        /// Reads a private instance field of Form1 by name; a wrong name makes GetField return null
        /// and this throws.
        /// </summary>
        public T Get<T>(string field) => (T)typeof(Form1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);

        public bool WaitFor(Func<bool> condition, int seconds = 60)
        {
            // The condition runs on the UI thread every 100 ms until it holds or the time is up;
            // false means timed out, and callers assert on it.
            for (var end = DateTime.Now.AddSeconds(seconds); DateTime.Now < end; Thread.Sleep(100))
                if (Ui(condition)) return true;
            return false;
        }

        /// <summary>A button in the hidden utilities page is reached through the switch, as a user would.</summary>
        public void Click(Button button) => Ui(() =>
        {
            // A hidden "panelUtilities2" is shown with SwitchRight, and any other hidden parent
            // with SwitchLeft.
            if (!button.Parent.Visible) Get<Button>(button.Parent.Name == "panelUtilities2" ? "SwitchRight" : "SwitchLeft").PerformClick();
            button.PerformClick();
        });

        public void ClickLabel(Label label, MouseButtons mouse) => Ui(() =>
        {
            // Label has no PerformClick, so the protected OnClick and OnMouseClick are called by
            // reflection; the MouseEventArgs carries the mouse button, which is how a right click
            // reaches handlers that watch MouseClick.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { EventArgs.Empty });
            typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(label, new object[] { new MouseEventArgs(mouse, 1, 0, 0, 0) });
        });

        /// <summary>
        /// A download is finished when its button is enabled again and shows Lang's Start text.
        /// </summary>
        public bool Ready(Button button) => WaitFor(() => button.Enabled && button.Text == Lang.GetInstance.Start);

        /// <summary>Answers the next message box the program opens.</summary>
        public void Answer(DialogResult result) => Task.Run(() =>
        {
            // Runs on a pool thread so the caller can go on to the action that opens the box; Any
            // stops after the first element, so only the first modal form found gets the result.
            // It gives up after about a minute.
            for (int i = 0; i < 600 && !Ui(() => Application.OpenForms.Cast<Form>().Where(x => x.Modal).Select(x => x.DialogResult = result).Any()); i++)
                Thread.Sleep(100);
        });

        /// <summary>
        /// Take this count before an action; StartedSince then looks only at lines added after it
        /// for one starting with name.
        /// </summary>
        public int Started() => File.Exists(Log) ? File.ReadAllLines(Log).Length : 0;
        public bool StartedSince(int count, string name) => WaitFor(() => File.Exists(Log) && File.ReadAllLines(Log).Skip(count).Any(x => x.StartsWith(name)));

        /// <summary>
        /// Waits up to 15 s for an open Notification with a child control whose text contains text.
        /// </summary>
        public bool Notified(string text) => WaitFor(() => Application.OpenForms.OfType<Notification>().Any(x => x.Controls.Cast<Control>().Any(c => c.Text.Contains(text))), 15);

        public void Dispose()
        {
            if (!Mapped) return;
            Stop();
            // The server goes first, then the form is closed on its own thread, then the temp
            // folder is deleted and the saved settings are put back.
            Ui(() => Form.Close());
            Directory.Delete(Dir, true);
            using (var key = Registry.CurrentUser.CreateSubKey(Save.RegPath.GetInstance.MyPath))
                for (int i = 0; i < Settings.Length; i++)
                    if (saved[i] == null) key.DeleteValue(Settings[i], false); else key.SetValue(Settings[i], saved[i]);
        }
    }

    /// <summary>
    /// One DownloadFixture, and so one Form1 and one download folder, serves every test of the
    /// collection; xUnit runs them one at a time, so each test removes what it downloads.
    /// </summary>
    [CollectionDefinition("Download")]
    public class DownloadCollection : ICollectionFixture<DownloadFixture> { }

    [Collection("Download")]
    public class DownloadTests
    {
        readonly DownloadFixture F;
        public DownloadTests(DownloadFixture fixture)
        {
            F = fixture;
            // Fails every test at once when host names are not mapped.
            Assert.True(F.Mapped, "the sites must point at the stand-in server: run the tests under stubs/with-server");
        }
        static NameGet N => NameGet.GetInstance;

        /// <summary>Button suffix → the path that shows the program is there, the path Run starts.</summary>
        static readonly Dictionary<string, (Func<string> Present, Func<string> Run)> Programs = new Dictionary<string, (Func<string>, Func<string>)>
        {
            // Keys are the suffix of Form1's button, Delete and label names. The two paths differ
            // where the download is a folder: Present is the folder and Run the file inside it.
            // They are lambdas because NameGet works out each path from what is on disk when
            // called.
            ["SDIO"] = (() => N.GetFolderSDIO, () => N.GetPathSDIO),
            ["NVCleanstall"] = (() => N.GetPathNVCleanstall, () => N.GetPathNVCleanstall),
            ["DDU"] = (() => N.GetPathFolderDDU, () => N.GetPathDDUExe),
            ["DirectX"] = (() => N.GetPathDirectX, () => N.GetPathDirectX),
            ["VCRedist"] = (() => N.FolderVCRedist, () => N.GetPathVCRedist),
            ["7Zip"] = (() => N.GetPath7Zip, () => N.GetPath7Zip),
            ["KLiteCodec"] = (() => N.GetPathKLiteCodec, () => N.GetPathKLiteCodec),
            ["Java"] = (() => N.GetPathJava, () => N.GetPathJava),
            ["DirectXOffline"] = (() => N.GetPathFolderDirectX, () => N.GetPathDXSETUP),
            ["ClassicShell"] = (() => N.GetPathClassicShell, () => N.GetPathClassicShell),
            ["Qttabbar"] = (() => N.GetPathQttabbar, () => N.GetPathQttabbar),
            ["FastPreview"] = (() => N.GetPathFastPreview, () => N.GetPathFastPreview),
            ["ThemePatcher"] = (() => N.GetPathThemePatcher, () => N.GetPathThemePatcher),
            ["Steam"] = (() => N.GetPathSteam, () => N.GetPathSteam),
            ["Epic"] = (() => N.GetPathEpic, () => N.GetPathEpic),
            ["Ubisoft"] = (() => N.GetPathUbisoft, () => N.GetPathUbisoft),
            ["Discord"] = (() => N.GetPathDiscord, () => N.GetPathDiscord),
            ["VirtualBox"] = (() => N.GetPathVirtualBox, () => N.GetPathVirtualBox),
            ["Sandboxie"] = (() => N.GetPathSandboxie, () => N.GetPathSandboxie),
        };
        /// <summary>
        /// One theory row per Programs key.
        /// </summary>
        public static IEnumerable<object[]> Names => Programs.Keys.Select(x => new object[] { x });

        /// <summary>
        /// Present may be a file or a folder.
        /// </summary>
        static bool Exists(string path) => File.Exists(path) || Directory.Exists(path);
        Button B(string name) => F.Get<Button>(name);

        void Download(string name)
        {
            F.Click(B("button" + name));
            Assert.True(F.Ready(B("button" + name)), name + " was not downloaded");
        }

        void Remove(string name)
        {
            // Does nothing for a program that is not downloaded, so cleanup may call it either
            // way.
            if (F.Ui(() => B("Delete" + name).Visible)) F.Click(B("Delete" + name));
        }

        [Theory, MemberData(nameof(Names))]
        public void EachProgramDownloadsRunsAndDeletes(string name)
        {
            // The first click downloads; the same button then runs the program instead.
            Download(name);
            Assert.True(Exists(Programs[name].Present()));
            Assert.True(F.Ui(() => B("Delete" + name).Visible));

            int started = F.Started();
            F.Click(B("button" + name));
            // The downloaded file logs its own name without extension, so that is what is looked
            // for among the new log lines.
            Assert.True(F.StartedSince(started, Path.GetFileNameWithoutExtension(Programs[name].Run())));

            F.Click(B("Delete" + name));
            // Delete must remove the program and set the button back to Download with its Delete
            // button hidden.
            Assert.False(Exists(Programs[name].Present()));
            Assert.Equal(Lang.GetInstance.Download, F.Ui(() => B("button" + name).Text));
            Assert.False(F.Ui(() => B("Delete" + name).Visible));
        }

        [Fact]
        public void LoadSelectedDownloadsTheChosenPrograms()
        {
            var labels = new[] { "labelDirectX", "label7Zip", "labelDiscord" }.Select(F.Get<Label>).ToList();
            // Left clicks on the labels mark the programs to fetch, and buttonSelected then
            // downloads them together.
            labels.ForEach(x => F.ClickLabel(x, MouseButtons.Left));
            F.Ui(() => B("buttonSelected").PerformClick());
            foreach (var name in new[] { "DirectX", "7Zip", "Discord" })
            {
                Assert.True(F.Ready(B("button" + name)));
                Assert.True(File.Exists(Programs[name].Present()));
                Remove(name);
            }
            // A program that was not chosen must not be downloaded.
            Assert.False(File.Exists(N.GetPathSteam));
            // The same clicks repeated, so later tests see the labels as they were.
            labels.ForEach(x => F.ClickLabel(x, MouseButtons.Left));
        }

        [Fact]
        public void RunAfterDownloadStartsTheInstaller()
        {
            var label = F.Get<Label>("labelAutoStart");
            F.ClickLabel(label, MouseButtons.Left);
            try
            {
                // The left click on labelAutoStart must have turned AutoStart on, so the download
                // should start the installer by itself.
                Assert.True(RegValue.GetInstance.AutoStart);
                int started = F.Started();
                Download("ThemePatcher");
                Assert.True(F.StartedSince(started, NameGet.ThemePatcher));
            }
            finally
            {
                // Clicked again to undo the AutoStart change, even when an assert failed.
                F.ClickLabel(label, MouseButtons.Left);
                Remove("ThemePatcher");
            }
        }

        [Fact]
        public void DeleteAllRemovesEveryDownload()
        {
            Download("SDIO");
            Download("Java");
            Download("Epic");
            // Armed before the click, so the confirmation box that buttonAllDelete opens gets OK.
            F.Answer(DialogResult.OK);
            F.Ui(() => B("buttonAllDelete").PerformClick());
            Assert.True(F.WaitFor(() => new[] { "SDIO", "Java", "Epic" }.All(x => B("button" + x).Text == Lang.GetInstance.Download)));
            // Nothing may be left in the download folder, files or folders.
            Assert.Empty(Directory.GetFileSystemEntries(F.Dir));
        }

        [Fact]
        public void DownloadWithTheServerStoppedSaysSoAndLeavesNothing()
        {
            F.Stop();
            try
            {
                F.Click(B("buttonVirtualBox"));
                // The failed connection must be reported, and the button must come back enabled
                // with its Download text.
                Assert.True(F.Notified(Lang.GetInstance.Translate("SiteNoConnect")));
                Assert.True(F.WaitFor(() => B("buttonVirtualBox").Enabled));
                Assert.Equal(Lang.GetInstance.Download, F.Ui(() => B("buttonVirtualBox").Text));
                Assert.False(File.Exists(N.GetPathVirtualBox));
            }
            finally { F.Server(false); }
        }

        [Fact]
        public void AFailedDownloadLeavesTheProgressBarToTheNextOne()
        {
            // A folder where the file goes: writing the download fails.
            Directory.CreateDirectory(N.GetPathSteam);
            try
            {
                F.Click(B("buttonSteam"));
                Assert.True(F.WaitFor(() => F.Ui(() => Application.OpenForms.OfType<ErrorWindow>().Any()) && B("buttonSteam").Enabled));
                // The failure must have cleared HTTP's private Downloading flag.
                Assert.False((bool)typeof(HTTP).GetField("Downloading", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(HTTP.GetInstance));
            }
            finally
            {
                F.Ui(() => Application.OpenForms.OfType<ErrorWindow>().ToList().ForEach(x => x.Close()));
                // Non-recursive, so it also checks that nothing was written into the folder.
                Directory.Delete(N.GetPathSteam);
            }
        }

        [Fact]
        public void StartupCheckFlagsProgramsWithANewerVersion()
        {
            Download("7Zip");
            Download("DDU");
            Download("FastPreview");
            F.Server(true);
            try
            {
                // Run on a pool thread and waited for, so the test thread only blocks while the
                // checks await.
                Task.Run(() => Updates.GetInstance.StartAllCheck()).Wait();
                Assert.True(Updates.GetInstance.Update_7Zip);
                // The expected versions are those the --newer server offers.
                Assert.Equal("24.08", Updates.GetInstance.Version_7Zip);
                Assert.True(Updates.GetInstance.UpdateDDU);
                Assert.Equal("18.0.10.0", Updates.GetInstance.VersionDDU);
                // Not downloaded here, so Check returns early on its empty installed version and
                // never sets the flag.
                Assert.False(Updates.GetInstance.UpdateSandboxie);
                Assert.True(F.Notified(Lang.GetInstance.UpdateText(NameGet.Zip7)));
            }
            finally
            {
                F.Server(false);
                new[] { "7Zip", "DDU", "FastPreview" }.ToList().ForEach(Remove);
            }
        }

        [Fact]
        public void RightClickFetchesTheNewerVersionAndDropsTheOld()
        {
            // 18.0.10.0 comes before the old 18.0.9.0 by name.
            Download("DDU");
            // A user's settings file in the old folder, which must reach the new folder.
            File.WriteAllText(N.GetPathFolderDDU + "/settings/Settings.xml", "<Settings Mine=\"1\" />");
            // The flag and version are set directly instead of running StartAllCheck.
            Updates.GetInstance.UpdateDDU = true;
            Updates.GetInstance.VersionDDU = "18.0.10.0";
            F.Server(true);
            try
            {
                // Armed first: the update asks whether to delete the old copy, and Yes removes it.
                F.Answer(DialogResult.Yes);
                F.ClickLabel(F.Get<Label>("labelDDU"), MouseButtons.Right);
                // Done when the flag is cleared and only one folder is left, the old one having
                // been deleted.
                Assert.True(F.WaitFor(() => !Updates.GetInstance.UpdateDDU && Directory.GetDirectories(F.Dir).Length == 1));
                Assert.EndsWith("DDU v18.0.10.0", N.GetPathFolderDDU);
                Assert.Equal("18.0.10.0", VersionGet.GetInstance.DDU);
                Assert.Equal("<Settings Mine=\"1\" />", File.ReadAllText(N.GetPathFolderDDU + "/settings/Settings.xml"));
            }
            finally
            {
                F.Server(false);
                Remove("DDU");
            }
        }

        [Fact]
        public void FailedUpdateKeepsTheOldVersion()
        {
            // UpdateFile moves the file aside under its name plus "old"; with the server down the
            // download fails and ErrorUpdateFile moves it back.
            Download("7Zip");
            Updates.GetInstance.Update_7Zip = true;
            F.Stop();
            try
            {
                F.ClickLabel(F.Get<Label>("label7Zip"), MouseButtons.Right);
                Assert.True(F.Notified(Lang.GetInstance.Translate("SiteNoConnect")));
                Assert.True(F.WaitFor(() => B("button7Zip").Enabled && File.Exists(N.GetPath7Zip)));
                // Nothing may be left under the "old" name, and the installed version is still the
                // first download's.
                Assert.False(File.Exists(N.GetPath7Zip + "old"));
                Assert.Equal("23.01", VersionGet.GetInstance.Zip7);
            }
            finally
            {
                F.Server(false);
                Updates.GetInstance.Update_7Zip = false;
                Remove("7Zip");
            }
        }

        [Theory]
        [InlineData("23.01", "23.01", false)]
        [InlineData("18.0.8.0", "18.0.8", false)]
        [InlineData("05.03.2024", "12.04.2024", true)]
        [InlineData("1.12.9", "Release v1.13.0", true)]
        [InlineData("1.12.9", "", false)]
        [InlineData("1.12.9", null, false)]
        public void AnyOtherVersionOnTheSiteIsAnUpdate(string version, string latest, bool update)
        {
            Assert.Equal(update, Updates.GetInstance.NewVersion(version, latest));
        }

        [Fact]
        public void FolderPickingPassesOverTheOldCopy()
        {
            // Only the "old" folder at first, which GetPathDDUExe must pass over and answer "".
            string old = Path.Combine(F.Dir, "DDU v18.0.7.0old"), now = Path.Combine(F.Dir, "DDU v18.0.8.0");
            Directory.CreateDirectory(old);
            Assert.Equal("", N.GetPathDDUExe);
            Directory.CreateDirectory(now);
            // Once a current folder exists, the exe inside it is picked, and GetPathFolderDDUold
            // finds the old one.
            Assert.Equal(now + @"\Display Driver Uninstaller.exe", N.GetPathDDUExe);
            Assert.Equal(old, N.GetPathFolderDDUold);
            Directory.Delete(old);
            Directory.Delete(now);
        }

        [Fact]
        public void SdioTakesTheExeOfTheProcessBitness()
        {
            // Empty files are enough, since only the names decide which exe GetPathSDIO picks.
            Directory.CreateDirectory(N.GetFolderSDIO);
            File.WriteAllText(N.GetFolderSDIO + @"\SDIO_R757.exe", "");
            File.WriteAllText(N.GetFolderSDIO + @"\SDIO_x64_R757.exe", "");
            Assert.EndsWith(Environment.Is64BitProcess ? "SDIO_x64_R757.exe" : "SDIO_R757.exe", N.GetPathSDIO);
            Directory.Delete(N.GetFolderSDIO, true);
        }

        [Fact]
        public void FormUrlTakesTheIdAndAServerUnder80PercentLoad()
        {
            var form = Get.GetInstance.FormUrl(Links.GetInstance.NVCleanstall).Result;
            // Exactly these two pairs, in this order; the numbers are those of the page the local
            // server serves.
            Assert.Equal(new[] { "id=2745", "server_id=21" }, form.Select(x => x.Key + "=" + x.Value));
        }

        [Fact]
        public void VcRedistVersionIsThePageDateAsDayMonthYear()
        {
            // The version is the page's date as two-digit day and month and four-digit year.
            Assert.Equal("05.03.2024", Get.GetInstance.VersionVcRedist().Result);
        }

        [Fact]
        public void ZipUnpacksBesideItselfIntoTheNameWithTheSuffix()
        {
            string zip = F.Dir + @"\SDIO.zip", folder = Path.Combine(F.Dir, "SDIO 1.12");
            new System.Net.WebClient().DownloadFile(Links.GetInstance.SDIO + "SDIO_1.12.17.757.zip", zip);
            // Extract cuts ".zip" and appends " 1.12", so the folder is "SDIO 1.12" beside the
            // archive, and the archive is deleted afterwards.
            Zip.GetInstance.Extract(zip, " 1.12").Wait();
            Assert.True(File.Exists(Path.Combine(folder, "SDIO_x64_R757.exe")));
            Assert.False(File.Exists(zip));
            Directory.Delete(folder, true);
        }
    }
}
