/*
 * A lazily created singleton that reports the version of tools found at paths given by NameGet.
 * Each property reads the disk again on every access and returns "" when the item is missing. Most
 * properties read a file's version resource. VCRedist parses its version from a folder name, and
 * Epic reads the ProductVersion property from an installer package.
 */
using System.IO;
using System.Diagnostics;
using Microsoft.Deployment.WindowsInstaller;
using System.Text.RegularExpressions;

namespace Windows_Tool
{
	public class VersionGet
	{
		/// <summary>
		/// volatile, together with the second null check inside the lock, ensures that racing first
		/// calls create only one instance.
		/// </summary>
		private static volatile VersionGet Class;
		
		private static object SyncObject = new object();

		public static VersionGet GetInstance
		{
			get
			{
				if (Class == null)
				{
					lock (SyncObject)
					{
						if (Class == null) Class = new VersionGet();
					}
				}
				return Class;
			}
		}

		private string FileVersion(string path)
		{
			if (File.Exists(path))
			{
				// A file without a version resource gives null, which is turned into "".
				return FileVersionInfo.GetVersionInfo(path).FileVersion ?? "";
			}

			return "";
		}

		public string SDIO => FileVersion(NameGet.GetInstance.GetPathSDIO);

		public string NVCleanstall => FileVersion(NameGet.GetInstance.GetPathNVCleanstall);

		public string DDU => FileVersion(NameGet.GetInstance.GetPathDDUExe);

		public string DirectX => FileVersion(NameGet.GetInstance.GetPathDirectX);

		public string VCRedist
		{
			get
			{
				if (Directory.Exists(NameGet.GetInstance.FolderVCRedist))
					return Regex.Match(NameGet.GetInstance.FolderVCRedist, @"VCRedist ([\d\.]+)").Groups[1].Value;

				return "";
			}
		}

		public string Zip7 => FileVersion(NameGet.GetInstance.GetPath7Zip);

		public string KLiteCodec => FileVersion(NameGet.GetInstance.GetPathKLiteCodec);

		public string Java => FileVersion(NameGet.GetInstance.GetPathJava);

		public string DirectXOffline
		{
			get
			{
				string version = FileVersion(NameGet.GetInstance.GetPathDirectXOffline);
				
				// Keeps only the first 15 characters. For example, a 20-character version string
				// is cut to its first 15.
				return !string.IsNullOrEmpty(version) && version.Length > 15 ? version.Remove(15) : version;
			}
		}

		public string ThemePatcher => FileVersion(NameGet.GetInstance.GetPathThemePatcher);

		public string Steam => FileVersion(NameGet.GetInstance.GetPathSteam);

		public string Epic
		{
			get
			{
				if (File.Exists(NameGet.GetInstance.GetPathEpic))
				{
					try
					{
						// Opens the file as an installer database and reads one value from its
						// Property table. Any exception while opening or reading makes the
						// property return "".
						using (Database install = new Database(NameGet.GetInstance.GetPathEpic))
						{
							return install.ExecuteScalar("select `Value` from `Property` where `Property` = '{0}'", "ProductVersion").ToString() ?? "";
						}
					}
					catch { }
				}

				return "";
			}
		}

		public string Ubisoft => FileVersion(NameGet.GetInstance.GetPathUbisoft);

		public string Discord => FileVersion(NameGet.GetInstance.GetPathDiscord);

		public string Sandboxie => FileVersion(NameGet.GetInstance.GetPathSandboxie);
	}
}
