/*
 * A singleton that toggles firewall notifications through four registry keys and turns Windows
 * optional features on or off by running dism. Before dism runs, the Windows Update service is
 * started if it is stopped. dism's percentage output then drives a progress bar, and the Toggle is
 * flipped when dism succeeds. The Installing flag lets only one feature change run at a time.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;
using System.Threading.Tasks;
using System.Management;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace Windows_Tool
{
	class WindowsSystem
    {
		private static volatile WindowsSystem Class;

		private static object SyncObject = new object();

		/// <summary>
		/// Set once a run begins and cleared before it returns, so a second call made meanwhile
		/// exits at once.
		/// </summary>
		public bool Installing;

		public static WindowsSystem GetInstance
		{
			get
			{
				if (Class == null)
				{
					lock (SyncObject)
					{
						if (Class == null) Class = new WindowsSystem();
					}
				}
				return Class;
			}
		}

		#region Firewall
		private static readonly string FirewallPolicy = "Services\\SharedAccess\\Parameters\\FirewallPolicy";

		/// <summary>
		/// Covers both ControlSet001 and CurrentControlSet, each with the standard and public
		/// profiles.
		/// </summary>
		private readonly List<string> ListFirewall = new List<string>()
		{
			"SYSTEM\\ControlSet001\\" + FirewallPolicy + "\\StandardProfile",
			"SYSTEM\\ControlSet001\\" + FirewallPolicy + "\\PublicProfile",
			"SYSTEM\\CurrentControlSet\\" + FirewallPolicy + "\\StandardProfile",
			"SYSTEM\\CurrentControlSet\\" + FirewallPolicy + "\\PublicProfile"
		};

		public void Firewall(bool value)
		{
			ListFirewall.ForEach(x =>
			{
				using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(x, true))
				{
					// 1 turns notifications off and 0 turns them on. The key is opened writable,
					// which requires write access to HKLM.
					reg.SetValue("DisableNotifications", value ? 1 : 0);
				}
			});
		}

		public bool GetFirewall()
		{
			return ListFirewall.All(x =>
			{
				using (RegistryKey reg = Registry.LocalMachine.OpenSubKey(x))
				{
					// Reports true only when all four keys hold 1. A missing value counts as 0.
					return (int)reg.GetValue("DisableNotifications", 0) == 1;
				}
			});
		}
		#endregion

		// Takes the whole-number part inside the brackets of a dism progress line, e.g.
		// "[=====  10.0%  ]" gives "10"; any other line gives "".
		internal static string Percent(string message) => Regex.Match(message, @"\[\D*(.*?)\..*%.*\]").Groups[1].Value;

		/// <summary>
		/// Allows only letters, digits, underscores, hyphens and dots. For example, "NetFx3"
		/// passes, while "a /b" fails and cannot add further dism arguments.
		/// </summary>
		internal static bool FeatureName(string feature) => !string.IsNullOrEmpty(feature) && Regex.IsMatch(feature, @"^[\w\-\.]+$");

		public async void InstallingComponents(Toggle toggle, ProgressBar progressBar, string feature)
		{
			if (Installing) return;

			if (!FeatureName(feature)) return;

			Installing = true;

			progressBar.Value = 5;

			using (ManagementObject mo = new ManagementObject("win32_service.name='wuauserv'"))
			{
				// A stopped wuauserv is set to start automatically and then started. The
				// one-second wait gives it time before the status check below.
				if ((string)mo["state"] == "Stopped")
				{
					using (ManagementBaseObject inParams = mo.GetMethodParameters("changestartmode"))
					{
						inParams["startmode"] = "automatic";
						mo.InvokeMethod("changestartmode", inParams, null);
					}

					mo.InvokeMethod("startservice", null);
					await Task.Delay(1000);
				}
			}

			using (ServiceController wuauserv = new ServiceController("wuauserv"))
			{
				if (wuauserv.Status == ServiceControllerStatus.Running)
				{
					string command = "";

					// An unchecked toggle means the feature is off, so it is enabled. That path
					// requires an internet connection, and /all also enables the feature's parent
					// features.
					if (!toggle.Checked)
					{
						if (!await Internet.GetInstance.Check())
						{
							progressBar.Value = 0;
							Installing = false;
							return;
						}

						Directory.CreateDirectory(Path.GetTempPath());

						command = "/enable-feature /featurename:" + feature + " /all";
					}
					else command = "/disable-feature /featurename:" + feature;

					Process dism = Process.Start(new ProcessStartInfo
					{
						FileName = "dism",
						Arguments = "/norestart /online " + command,
						UseShellExecute = false,
						CreateNoWindow = true,
						RedirectStandardOutput = true
					});

					// The output lines are handed to the UI thread, which owns the progress bar.
					dism.SynchronizingObject = progressBar;

					dism.OutputDataReceived += new DataReceivedEventHandler((s, e) =>
					{
						try
						{
							string message = e.Data;

							if (string.IsNullOrWhiteSpace(message)) return;

							string percent = Percent(message);

							// For example, the line "[===  45.0%  ]" gives "45", which sets the
							// bar to 45.
							if (!string.IsNullOrWhiteSpace(percent)) progressBar.Value = Convert.ToInt32(percent);
						}
						catch (Exception ex) { ErrorWindow.Show(ex.ToString()); }
					});

					dism.BeginOutputReadLine();

					while (!dism.HasExited) await Task.Delay(100);

					// Flipped once dism has exited with success (3010: done, a restart is still
					// needed), to show the new state.
					if (dism.ExitCode == 0 || dism.ExitCode == 3010) toggle.Checked = !toggle.Checked;
				}
				else Notification.Show(Lang.GetInstance.Translate("FailedStartService"));

				// Resets the bar whether or not dism ran.
				progressBar.Value = 0;
			}

			Installing = false;
		}
	}
}
