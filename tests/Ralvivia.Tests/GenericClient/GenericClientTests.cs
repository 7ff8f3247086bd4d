using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Norrizo.Ralvivia.Downloader;
using Xunit;

namespace Ralvivia.Tests
{
	[Collection("Updater settings")]
	public class GenericClientTests
	{
		/// <summary>
		/// Runs GenericClient.Main while a timer notes the open forms and closes them (only the modal
		/// ones when modalOnly), so that no dialog or main window blocks the test.
		/// </summary>
		private static List<string> runClosingForms(bool modalOnly, params string[] args)
		{
			List<string> seen = new List<string>();
			using (System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer())
			{
				closer.Interval = 200;
				closer.Tick += delegate
				{
					foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
					{
						seen.Add(form.GetType().Name);
						// A main window is disposed, not closed: closing it ends the process (Environment.Exit).
						if (form is Norrizo.Ralvivia.ClientMainForm.MainWindowForm) form.Dispose();
						else if (form.Modal || !modalOnly) form.Close();
					}
				};
				closer.Start();
				Norrizo.Ralvivia.GenericClient.GenericClient.Main(args);
			}
			return seen;
		}

		[Fact]
		public void LanguageSplashScreenAndConfigArgumentsOpenTheUpdaterConfiguration()
		{
			CultureInfo culture = Thread.CurrentThread.CurrentCulture, uiCulture = Thread.CurrentThread.CurrentUICulture;
			try
			{
				List<string> seen = runClosingForms(true, "-Language=FRENCH", "-Config");
				Assert.Equal("fr-FR", Thread.CurrentThread.CurrentCulture.Name);
				Assert.Contains("SplashScreen", seen);
				Assert.Contains("UpdaterConfigForm", seen);
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = culture;
				Thread.CurrentThread.CurrentUICulture = uiCulture;
			}
		}

		/// <summary>
		/// The update path end to end: GenericClient stages version 2.0 in the updater's Temp folder
		/// and starts the real StarterAdmin (its path from the registry key both read), which moves
		/// Temp into the folder of the client registered for branch V02 and starts that client.
		/// </summary>
		[Fact]
		public void AcceptedUpdateStartsTheStarterWhichMovesTheVersionAndStartsTheClient()
		{
			const string clientKey = @"Software\Norrizo\Dseta Framework Client";
			bool hadClientKey = Registry.LocalMachine.OpenSubKey(clientKey) != null;
			string bin = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "Norrizo", "Dseta Framework Client", "bin");
			using (UpdateServer server = new UpdateServer())
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(clientKey))
			using (RegistryKey branches = key.CreateSubKey("Branches"))
			{
				object keptStarterPath = key.GetValue("StarterAdminPath"), keptClientPath = branches.GetValue("V02");
				string client = Path.Combine(bin, "GenericClient.exe"), ran = Path.Combine(server.Root, "ran.txt");
				Directory.CreateDirectory(bin);
				File.WriteAllText(client, "#!/bin/sh\necho \"$PWD|$@\" > '" + ran + "'\n");
				System.Diagnostics.Process.Start("chmod", "+x '" + client + "'").WaitForExit();
				key.SetValue("StarterAdminPath", typeof(Norrizo.Ralvivia.Starter.StarterAdmin).Assembly.Location);
				branches.SetValue("V02", client);
				key.Flush();
				branches.Flush();
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DsetaClientManifestURL = server.Publish("2.0.0.0", null, "ClientMainForm.txt", "client 2.0");
				RSAKey rsaKey = RSAKey.FromXmlString(server.PublicKey);
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DefaultModulus = rsaKey.Modulus;
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DefaultExponent = rsaKey.Exponent;
				try
				{
					DsetaUpdater installed = new DsetaUpdater(null, server.Root, "1.0.0.0");
					installed.DownloadDelay = 0;
					installed.DefaultUpdateMode = UpdateMode.AUTO;
					installed.Save();
					runClosingForms(false, "-HideSplashScreen");
					for (int i = 0; i < 300 && !File.Exists(ran); i++)
						Thread.Sleep(100);
					Thread.Sleep(200);
					Assert.Equal(bin + "|-HideSplashScreen", File.ReadAllText(ran).Trim());
					Assert.Equal("client 2.0", File.ReadAllText(Path.Combine(bin, "ClientMainForm.txt")));
				}
				finally
				{
					Directory.Delete(bin, true);
					if (!hadClientKey) Registry.LocalMachine.DeleteSubKeyTree(clientKey);
					else
					{
						if (keptStarterPath == null) key.DeleteValue("StarterAdminPath"); else key.SetValue("StarterAdminPath", keptStarterPath);
						if (keptClientPath == null) branches.DeleteValue("V02"); else branches.SetValue("V02", keptClientPath);
					}
					Norrizo.Ralvivia.Downloader.Properties.Settings.Default.Reload();
				}
			}
		}
	}
}
