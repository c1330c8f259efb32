/*
 * Holds the program's web addresses and its network reachability checks, each class a lazily
 * created singleton guarded by double-checked locking on a volatile field. Both checks race a
 * blocking call on the thread pool against a timeout. They show a translated notification when the
 * result is false and then return that result.
 */
using Microsoft.Win32;
using System;
using System.Net.Http;
using System.Net;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Management;
using System.Net.Sockets;

namespace Windows_Tool
{
    public class Links
    {
        static volatile Links Class;
        public static Links GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        // The second null test inside the lock stops two threads that both saw
                        // null from each creating an instance.
                        if (Class == null) { Class = new Links(); }
                    }
                }
                return Class;
            }
        }
        public string SiteHistory = "https://lanvetix.github.io/Site/history";
        public string SDIO = @"https://www.glenn.delahoy.com/downloads/sdio/";
        public string NVCleanstall = @"https://www.techpowerup.com/download/techpowerup-nvcleanstall/";
        public string DDU = @"https://www.wagnardsoft.com/display-driver-uninstaller-DDU-";
        public string VCRedist = @"https://www.techpowerup.com/download/visual-c-redistributable-runtime-package-all-in-one/";
        public string _7Zip = @"https://www.7-zip.org";
        public string KLiteCodec = @"https://codecguide.com/download_k-lite_codec_pack_standard.htm";
        public string Java = @"https://java.com";
        public string Upload = "https://upload.ee/files";
        public string ThemePatcher = "https://mhoefs.eu/software_count.php";
        public string Sandboxie = "https://api.github.com/repos/sandboxie-plus/Sandboxie/releases/latest";

        static object SyncObject = new object();
    }

    public class Internet
    {
        static volatile Internet Class;
        public static Internet GetInstance
        {
            get
            {
                if (Class == null)
                {
                    lock (SyncObject)
                    {
                        if (Class == null) { Class = new Internet(); }
                    }
                }
                return Class;
            }
        }

        public async Task<bool> Check()
        {
            bool inet = false;
            // Whichever task finishes first ends the wait. If the three-second delay wins, inet is
            // still false and the result is false even when the lookup succeeds later, because the
            // lookup task keeps running unobserved.
            await Task.WhenAny(
                Task.Run(() => { try { Dns.GetHostEntry("github.com"); inet = true; } catch { } }),
                Task.Delay(3000)
            );
            if (!inet)
            {
                Notification.Show(Lang.GetInstance.Translate("NoInternet"));
            }
            return inet;
        }

        public async Task<bool> CheckSite(string link, string name)
        {
            bool connect = false;
            var tcp = new TcpClient();
            await Task.WhenAny(
                Task.Run(() => { try { tcp.Connect(new Uri(link).Host, 80); connect = true; return; } catch { return; } finally { tcp.Dispose(); } }),
                Task.Delay(5000)
            );
            if (!connect)
            {
                Notification.Show(String.Concat(Lang.GetInstance.Translate("SiteNoConnect"), " ", name));
            }
            return connect;
        }

        static object SyncObject = new object();
    }
}
