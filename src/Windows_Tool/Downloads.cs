using System.Threading.Tasks;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Net.Http;
using System.IO;
using System.Diagnostics;
using System.ComponentModel;

namespace Windows_Tool
{
    public class Downloads
    {
        /// <summary>
        /// The one shared instance, created lazily by GetInstance. It is volatile so the
        /// double-checked lock in the getter sees a fully built object.
        /// </summary>
        private static volatile Downloads Class;
        private static object SyncObject = new object();
        public static Downloads GetInstance
        {
            get
            {
                // The outer check skips the lock once the instance exists. The inner check stops
                // two threads that both passed the outer check from each creating one.
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new Downloads();
                return Class;
            }
        }
        /// <summary>
        /// True while Selected runs a batch. It skips the download-path check, the start
        /// notification and auto-start in single downloads, and makes StartProgram wait for the
        /// launched process to exit.
        /// </summary>
        public bool StartSelected;

        /// <summary>
        /// The response is read with ResponseHeadersRead, so the body is not buffered first. The
        /// awaited Download inside the using blocks keeps the response open until the body has been
        /// handed over.
        /// </summary>
        public async Task Start(string link, string path)
        {
            using (HttpClient hc = new HttpClient())
            using (HttpResponseMessage res = await hc.GetAsync(link, HttpCompletionOption.ResponseHeadersRead))
                 await HTTP.GetInstance.Download(res, path);
        }

        public async Task StartPost(string link, string path, KeyValuePair<string, string>[] list)
        {
            // Outside a batch, a false result from DownloadPath ends the call before any request
            // is sent.
            if (!StartSelected && !GlobalPaths.GetInstance.DownloadPath())
                return;

            // A path starting with a backslash is taken as relative to PathDow. For example,
            // "\setup.exe" with PathDow "D:\Dl" becomes "D:\Dl\setup.exe". With an empty PathDow
            // the path stays unchanged.
            if (path.StartsWith("\\") && RegValue.GetInstance.PathDow != "")
                path = RegValue.GetInstance.PathDow + path;

            using (HttpClient hc = new HttpClient())
            using (FormUrlEncodedContent form = new FormUrlEncodedContent(list))
            using (HttpRequestMessage req = new HttpRequestMessage(HttpMethod.Post, link) { Content = form })
            using (HttpResponseMessage res = await hc.SendAsync(req, HttpCompletionOption.ResponseHeadersRead))
                await HTTP.GetInstance.Download(res, path);
        }

        public async Task<bool> StartClassic(string link, string path, bool noStart = false)
        {
            if (!StartSelected && !GlobalPaths.GetInstance.DownloadPath())
                return false;

            if (path.StartsWith("\\") && RegValue.GetInstance.PathDow != "")
                path = RegValue.GetInstance.PathDow + path;

            string name = Path.GetFileNameWithoutExtension(path);
            bool downloaded = false;

            // The site check runs only after the general connectivity check passes. If either
            // fails, downloaded stays false and nothing is fetched.
            bool connected = await Internet.GetInstance.Check();
            if (connected)
                connected = await Internet.GetInstance.CheckSite(link, name);

            if (connected)
            {
                if (!StartSelected)
                    Notification.Show(Lang.GetInstance.StartDow);

                try
                {
                    await Start(link, path);
                    // noStart lets a caller download without launching. During a batch, launching
                    // is left to the start buttons that Selected clicks.
                    if (!noStart && !StartSelected && RegValue.GetInstance.AutoStart)
                        await StartProgram(path);
                    downloaded = true;
                }
                catch (System.Exception e)
                {
                    // Any failure in downloading or launching is reported here, and the method
                    // returns false.
                    Error.GetInstance.Internet(e, path);
                }
            }

            return downloaded;
        }

        public async Task<bool> StartRegex(string link, string path, string pattern)
        {
            if (!StartSelected && !GlobalPaths.GetInstance.DownloadPath())
                return false;

            if (path.StartsWith("\\") && RegValue.GetInstance.PathDow != "")
                path = RegValue.GetInstance.PathDow + path;

            string name = Path.GetFileNameWithoutExtension(path);
            bool downloaded = false;

            bool connected = await Internet.GetInstance.Check();
            if (connected)
                connected = await Internet.GetInstance.CheckSite(link, name);

            if (connected)
            {
                if (!StartSelected)
                    Notification.Show(Lang.GetInstance.StartDow);

                // The page at link is searched with pattern to find the file's address. An empty
                // result is reported by name and nothing is downloaded.
                string downloadLink = await Get.GetInstance.RegexMatch(link, pattern);
                if (downloadLink == "")
                    Notification.Show(Lang.GetInstance.Error(name));
                else
                {
                    try
                    {
                        await Start(downloadLink, path);
                        // There is no noStart option here, so launching depends only on the batch
                        // flag and the AutoStart setting.
                        if (!StartSelected && RegValue.GetInstance.AutoStart)
                            await StartProgram(path);
                        downloaded = true;
                    }
                    catch (System.Exception e)
                    {
                        Error.GetInstance.Internet(e, path);
                    }
                }
            }

            return downloaded;
        }

        public async Task StartProgram(string path)
        {
            if (!File.Exists(path))
                return;

            try
            {
                Process process = Process.Start(new ProcessStartInfo
                {
                    FileName = path,
                    WorkingDirectory = Path.GetDirectoryName(path)
                });

                // During a batch this polls every 100 ms until the program closes, so the awaiting
                // caller resumes only afterwards. Outside a batch it returns right after
                // launching.
                if (StartSelected && process != null)
                    while (!process.HasExited)
                        await Task.Delay(100);
            }
            catch (Win32Exception e)
            {
                // For these two native error codes the user is offered deletion of the file. Any
                // other Win32 failure is shown in the error window.
                if (e.NativeErrorCode == 193 || e.NativeErrorCode == 216)
                {
                    if (MessageBox.Show(Path.GetFileNameWithoutExtension(path) + " " + Lang.GetInstance.Translate("FailedStart"), "Windows Tool",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        File.Delete(path);
                }
                else
                    ErrorWindow.Show(e.ToString());
            }
        }

        private async Task ClickButton(List<Button> buttons)
        {
            foreach (var button in buttons)
            {
                // A hidden button is clicked with its parent made visible, and the parent is
                // hidden again afterwards.
                bool visible = button.Visible;
                if (!visible)
                    button.Parent.Visible = true;

                button.PerformClick();

                if (!visible)
                    button.Parent.Visible = false;

                // Waiting until the button is enabled again makes the clicked actions run one
                // after another.
                while (!button.Enabled)
                    await Task.Delay(100);
            }
        }

        /// <summary>
        /// Being async void, this cannot be awaited by callers. It clicks the download buttons
        /// first, then the start buttons.
        /// </summary>
        public async void Selected(bool autoStart, List<Button> listDow, List<Button> listStart)
        {
            if (!GlobalPaths.GetInstance.DownloadPath())
                return;

            // Set before any click so that every download and start triggered by the buttons takes
            // the batch behaviour.
            StartSelected = true;

            // If the list is empty or the connectivity check fails, downloads are skipped, but the
            // start buttons are still clicked.
            bool start = listDow.Count > 0;
            if (start)
                start = await Internet.GetInstance.Check();

            if (start)
            {
                Notification.Show(Lang.GetInstance.StartDow);
                await ClickButton(listDow);
                // With autoStart, the download buttons are appended to the caller's start list, so
                // they are clicked a second time as start actions.
                if (autoStart)
                    listStart.AddRange(listDow);
            }

            await ClickButton(listStart);

            // Cleared so that later single downloads get their normal checks and notifications
            // again.
            StartSelected = false;
        }
    }
}
