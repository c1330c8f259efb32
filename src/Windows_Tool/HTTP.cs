/*
 * Lazily created singleton that streams an HTTP response body to a file in 80 KB chunks and then
 * shows a notification naming the file. Progress goes to the main form's progress bar as a
 * percentage. While one download is running, later calls get no progress reporter, so only the
 * first one moves the bar.
 */
using System.Threading.Tasks;
using System.Net.Http;
using System.IO;
using System.Windows.Forms;
using System;

namespace Windows_Tool
{
    public class HTTP
    {
        static volatile HTTP Class;
        private static readonly object SyncObject = new object();
        public static HTTP GetInstance
        {
            get
            {
                // Double-checked locking: the volatile field is tested again inside the lock so
                // concurrent first calls build only one instance.
                if (Class == null)
                    lock (SyncObject)
                        if (Class == null)
                            Class = new HTTP();
                return Class;
            }
        }

        /// <summary>
        /// Resolved when the singleton is built, so a form named "Form1" must already be open at
        /// first use.
        /// </summary>
        private readonly Form1 Form1 = (Form1)Application.OpenForms["Form1"];

        private bool Downloading;

        public async Task Download(HttpResponseMessage response, string path)
        {
            byte[] buffer = new byte[81920];
            long totalBytesRead = 0;
            long? contentLength = response.Content.Headers.ContentLength;
            // Progress<T> posts reports to the context that was current on this line, so the bar
            // is updated on the UI thread when Download starts there. Example: 40,960 of 81,920
            // bytes gives 100 * 40960 / 81920 = 50; without a Content-Length the bar stays at 0.
            IProgress<long> progress = Downloading == true ? null : new Progress<long>(x => Form1.SetProgressBar(contentLength.HasValue ? Convert.ToInt32(100F * x / contentLength.Value) : 0));
            Downloading = true;
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Create))
                using (Stream read = await response.Content.ReadAsStreamAsync())
                    while (true)
                    {
                        // ConfigureAwait(false) lets the loop continue on pool threads; progress
                        // still reaches the UI through the captured context.
                        int bytesRead = await read.ReadAsync(buffer, 0, buffer.Length).ConfigureAwait(false);
                        if (bytesRead == 0)
                            break;
                        await fs.WriteAsync(buffer, 0, bytesRead).ConfigureAwait(false);
                        totalBytesRead += bytesRead;
                        progress?.Report(totalBytesRead);
                    }
                Notification.Show(Lang.GetInstance.Downloaded(Path.GetFileNameWithoutExtension(path)));
            }
            finally
            {
                // Resets the bar to 0 once the file is complete or has failed, and frees it for the
                // next download.
                progress?.Report(0);
                Downloading = false;
            }
        }
    }
}
