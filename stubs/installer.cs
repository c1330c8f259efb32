// Stand-in for the installers and programs the Download tab fetches (SDIO, DDU, 7-Zip, Steam, ...).
// stubs/server.py builds it once per version (the file version is what VersionGet reads) and
// serves it under each program's file name. Run, it notes "<name> <args>" in $WT_STUBS/started.log
// and shows its name for three seconds; "-y" unpacks like DDU's self-extractor and "/t:<dir>"
// like the DirectX redistributable. Served also as the .msi files and VCRedist's install_all.bat:
// Mono runs a managed program whatever its extension, where Windows would use msiexec or cmd.
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

class Installer
{
    static void Main(string[] args)
    {
        string self = Assembly.GetExecutingAssembly().Location;
        string name = Path.GetFileNameWithoutExtension(self);
        string run = Environment.GetEnvironmentVariable("WT_STUBS") ?? "/tmp/wt-stubs";
        Directory.CreateDirectory(run);
        File.AppendAllText(Path.Combine(run, "started.log"), name + " " + string.Join(" ", args) + Environment.NewLine);
        string target = args.Contains("-y") ? Path.Combine(Path.GetDirectoryName(self), name) : args.Where(x => x.StartsWith("/t:")).Select(x => x.Substring(3).Trim('"')).FirstOrDefault();
        if (target != null)
        {
            Directory.CreateDirectory(Path.Combine(target, "settings"));
            File.Copy(self, Path.Combine(target, args.Contains("-y") ? "Display Driver Uninstaller.exe" : "DXSETUP.exe"), true);
            File.WriteAllText(Path.Combine(target, "settings", "Settings.xml"), "<Settings />");
            return;
        }
        Form form = new Form { Text = name, Width = 420, Height = 110, StartPosition = FormStartPosition.CenterScreen };
        form.Controls.Add(new Label { Text = name + " " + FileVersionInfo.GetVersionInfo(self).FileVersion + " (stand-in installer)", Dock = DockStyle.Fill, TextAlign = System.Drawing.ContentAlignment.MiddleCenter });
        Timer timer = new Timer { Interval = 3000 };
        timer.Tick += (s, e) => form.Close();
        timer.Start();
        Application.Run(form);
    }
}
