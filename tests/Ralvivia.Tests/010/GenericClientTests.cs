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
						if (form.Modal || !modalOnly) form.Close();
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

		[Fact]
		public void AcceptedUpdateStartsTheStarterWithXcopy()
		{
			bool hadCompanyKey = Registry.LocalMachine.OpenSubKey(@"Software\Norrizo") != null;
			using (UpdateServer server = new UpdateServer())
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\Norrizo\Ralvivia Framework Client"))
			{
				object keptStarterPath = key.GetValue("StarterAdminPath");
				string starter = Path.Combine(server.Root, "StarterAdmin.sh"), arguments = Path.Combine(server.Root, "arguments.txt");
				File.WriteAllText(starter, "#!/bin/sh\necho \"$@\" > '" + arguments + "'\n");
				System.Diagnostics.Process.Start("chmod", "+x '" + starter + "'").WaitForExit();
				key.SetValue("StarterAdminPath", starter);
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
					for (int i = 0; i < 50 && !File.Exists(arguments); i++)
						Thread.Sleep(100);
					Assert.StartsWith("-xcopy -branch=V02", File.ReadAllText(arguments));
					Assert.Equal("client 2.0", File.ReadAllText(Path.Combine(installed.GetTempDirectory(), "ClientMainForm.txt")));
				}
				finally
				{
					if (!hadCompanyKey) Registry.LocalMachine.DeleteSubKeyTree(@"Software\Norrizo");
					else if (keptStarterPath == null) key.DeleteValue("StarterAdminPath");
					else key.SetValue("StarterAdminPath", keptStarterPath);
					Norrizo.Ralvivia.Downloader.Properties.Settings.Default.Reload();
				}
			}
		}
	}
}
