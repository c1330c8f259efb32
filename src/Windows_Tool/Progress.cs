/*
 * Progress bar extension that tracks a download by polling how large a file stream has grown,
 * measured in KiB. The Value == 0 check stops a second tracker starting while one is running.
 * Without a known length, it first opens the link and reads the Content-Length header to set
 * Maximum. The worker thread only posts the async lambda to the UI thread, so the polling loop
 * runs there. It ends once reading the stream length throws, then resets the bar.
 */
using System;
using System.IO;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Windows_Tool
{
    internal static class Progress
    {
        public static void Start(this ProgressBar progressBar, string link, FileStream fileStream, long length = 0)
        {
            if (progressBar.Value == 0)
            {
                new Thread(() => progressBar.BeginInvoke((MethodInvoker)(async () =>
                {
                    int KiB = 1024;
                    if (length == 0)
                    {
                        using (WebClient wc = new WebClient())
                        {
                            try
                            {
                                (await wc.OpenReadTaskAsync(link)).Dispose();
                                // Dividing by 1024 keeps values in int range: 5,242,880 bytes
                                // gives Maximum 5120.
                                progressBar.Maximum = Convert.ToInt32(Convert.ToInt64(wc.ResponseHeaders["Content-Length"]) / KiB);
                            }
                            catch (Exception x)
                            {
                                progressBar.Value = 0;
                                ErrorWindow.Show(x.ToString());
                            }
                        }
                    }
                    else
                    {
                        progressBar.Maximum = Convert.ToInt32(length / KiB);
                    }
                    while (true)
                    {
                        try
                        {
                            // The loop ends only through an exception, for example when the stream
                            // has been disposed and Length throws.
                            progressBar.Value = Convert.ToInt32(fileStream.Length / KiB);
                            // Awaiting returns control to the UI message loop between polls.
                            await Task.Delay(1);
                        }
                        catch
                        {
                            break;
                        }
                    }
                    // Returning Value to 0 lets a later Start call run again.
                    progressBar.Value = 0;
                }))) { IsBackground = true }.Start();
            }
        }
    }
}
