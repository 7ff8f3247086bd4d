/*
 * Exercises the updater against an UpdateServer on the loopback address. It installs a standalone
 * add-on from a signed package and refuses one checked against a different public key. It stages a
 * client update read from the downloader settings and reports an unreachable manifest. It installs
 * and removes a service and downloads published dictionaries. It orders dictionary versions by
 * number and replaces an installed folder. The tests share machine-wide updater settings and
 * folders, which UpdateServer saves and restores.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
	/// <summary>
	/// Tests in one xUnit collection never run in parallel, which keeps the shared settings files
	/// and folders from being used by two tests at once.
	/// </summary>
	[Collection("Updater settings")]
	public class DownloaderTests
	{
		[Fact]
		public void AddOnUpdateDownloadsChecksUnzipsAndMovesIntoPlace()
		{
			using (UpdateServer server = new UpdateServer())
			{
				// Publish takes name and content pairs; the nested "Data/Rules.xml" checks that
				// subfolders survive zipping and installation.
				string manifestUrl = server.Publish("1.1.0.0", null, "AddOn.txt", "add-on 1.1", "Data/Rules.xml", "<rules/>");
				string target = Path.Combine(server.Root, "installed");
				// Installs into target and records the version under the service name TestAddOn,
				// which the last assert reads back.
				DsetaUpdater.UpdateStandAloneService(null, "TestAddOn", manifestUrl, server.PublicKey, target);
				Assert.Equal("add-on 1.1", File.ReadAllText(Path.Combine(target, "AddOn.txt")));
				Assert.Equal("<rules/>", File.ReadAllText(Path.Combine(Path.Combine(target, "Data"), "Rules.xml")));
				Assert.Equal("1.1.0.0", new DsetaUpdater(null).GetInstalledVersion("TestAddOn"));
			}
		}

		[Fact]
		public void PackageSignedWithAnotherKeyIsNotInstalled()
		{
			using (UpdateServer server = new UpdateServer())
			{
				string manifestUrl = server.Publish("1.1.0.0", null, "AddOn.txt", "add-on 1.1");
				string otherKey;
				// A fresh key pair whose public half does not match the private key that signed
				// the manifest, so verification must fail.
				using (var rsa = new System.Security.Cryptography.RSACryptoServiceProvider(1024))
					otherKey = rsa.ToXmlString(false);
				string target = Path.Combine(server.Root, "installed");
				var error = Assert.Throws<ApplicationErrorException>(() => DsetaUpdater.UpdateStandAloneService(null, "TestAddOn", manifestUrl, otherKey, target));
				// The error message names the package file that failed.
				Assert.Contains("Package.zip", error.Message);
				// Nothing from the package is placed into the target.
				Assert.False(File.Exists(Path.Combine(target, "AddOn.txt")));
			}
		}

		[Fact]
		public void ClientUpdateReadsTheManifestFromTheSettingsAndStagesTheVersion()
		{
			using (UpdateServer server = new UpdateServer())
			{
				// These settings point the client updater at the test server and its key, split
				// into modulus and exponent; Reload in the finally block discards the changes.
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DsetaClientManifestURL = server.Publish("2.0.0.0", null, "ClientMainForm.txt", "client 2.0");
				RSAKey key = RSAKey.FromXmlString(server.PublicKey);
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DefaultModulus = key.Modulus;
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DefaultExponent = key.Exponent;
				try
				{
					string dictionaries = Path.Combine(server.Root, "UpdatingDictionaries");
					Directory.CreateDirectory(dictionaries);
					DsetaUpdater current = new DsetaUpdater(null, server.Root, "2.0.0.0");
					// The installed version equals the published one, so there is nothing to
					// update and false is returned.
					Assert.False(current.UpdateFrameworkClientIfNecessary(null, false, dictionaries));

					DsetaUpdater old = new DsetaUpdater(null, server.Root, "1.0.0.0");
					// A zero delay and AUTO mode let the update go ahead without waiting or
					// asking.
					old.DownloadDelay = 0;
					old.DefaultUpdateMode = UpdateMode.AUTO;
					Assert.True(old.UpdateFrameworkClientIfNecessary(null, false, dictionaries));
					// The new files are staged in the updater's temporary directory rather than
					// moved into place.
					Assert.Equal("client 2.0", File.ReadAllText(Path.Combine(old.GetTempDirectory(), "ClientMainForm.txt")));
					// With a null service name the installed version read is the client's own.
					Assert.Equal("2.0.0.0", new DsetaUpdater(null).GetInstalledVersion(null));
				}
				finally
				{
					Norrizo.Ralvivia.Downloader.Properties.Settings.Default.Reload();
				}
			}
		}

		[Fact]
		public void UnreachableManifestGivesServerManifestException()
		{
			using (UpdateServer server = new UpdateServer())
			{
				// The server answers 404 for a file missing from the site, which surfaces as
				// ServerManifestException.
				Assert.Throws<ServerManifestException>(() => DsetaUpdater.UpdateStandAloneService(null, "TestAddOn", server.Url + "Missing.xml", server.PublicKey, server.Root));
			}
		}

		[Fact]
		public void AddOnInstallAndRemoval()
		{
			using (UpdateServer server = new UpdateServer())
			{
				string file = Path.Combine(server.Root, "Plugin.dll");
				File.WriteAllText(file, "plugin");
				DsetaUpdater updater = new DsetaUpdater(null);
				// InstallService copies the given files into a folder and returns it;
				// UninstallService removes that folder and the entry in the installed list.
				string folder = updater.InstallService("TestPlugin", "3.0", new[] { file });
				Assert.True(File.Exists(Path.Combine(folder, "Plugin.dll")));
				Assert.Contains("TestPlugin", new DsetaUpdater(null).GetInstalledServices());
				updater.UninstallService("TestPlugin");
				Assert.False(Directory.Exists(folder));
				Assert.DoesNotContain("TestPlugin", new DsetaUpdater(null).GetInstalledServices());
			}
		}

		[Fact]
		public void PublishedDictionariesAreDownloadedAndUnpacked()
		{
			using (UpdateServer server = new UpdateServer())
			{
				string source = Path.Combine(server.Root, "dico");
				Directory.CreateDirectory(source);
				// The names follow the dictionary naming the updater reads: an empty node set for
				// the target version and a .dico file leading to it from an earlier version.
				File.WriteAllText(Path.Combine(source, "2011-05-01.0.emptyNodeSet.gz"), "empty");
				File.WriteAllText(Path.Combine(source, "2011-02-07.0 To 2011-05-01.0.dico"), "dico");
				Directory.CreateDirectory(Path.Combine(server.Site, "UpdatingDictionaries"));
				// The zip goes under site/UpdatingDictionaries, and the manifest lists its version
				// and file name for the download.
				ZipTools.ZipDirectory(source, Path.Combine(Path.Combine(server.Site, "UpdatingDictionaries"), "2011-05-01.0.zip"));
				ServerManifest manifest = new ServerManifest(new ServerManifestContent("Test updates", null, null), server.Site);
				manifest.AddPublishedDictionary("2011-05-01.0", "2011-05-01.0.zip");
				manifest.Save(Path.Combine(server.Site, "Manifest.xml"));
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DsetaClientManifestURL = server.Url + "Manifest.xml";
				Norrizo.Ralvivia.Downloader.Properties.Settings.Default.DsetaClientUpdatingDictionariesURL = server.Url + "UpdatingDictionaries";
				try
				{
					string target = Path.Combine(server.Root, "UpdatingDictionaries");
					new DsetaUpdater(null, server.Root, "1.0.0.0").UpdateDictionaries(null, new List<string> { "2011-05-01.0" }, target);
					// After download and unpacking, the target folder reports exactly the
					// requested version as available.
					Assert.Equal(new[] { "2011-05-01.0" }, PublishedDictionaryInfo.GetAvailableVersions(target));
				}
				finally
				{
					Norrizo.Ralvivia.Downloader.Properties.Settings.Default.Reload();
				}
			}
		}

		[Fact]
		public void DictionaryNumberedTenIsNewerThanNine()
		{
			ServerManifest manifest = new ServerManifest(new ServerManifestContent("Test updates", null, null), Path.GetTempPath());
			manifest.AddPublishedDictionary("2011-05-01.9", "2011-05-01.9.zip");
			manifest.AddPublishedDictionary("2011-05-01.10", "2011-05-01.10.zip");
			// Versions are compared by number after the last dot, so .10 follows .9 where a string
			// sort would put it first; the starting version itself is included.
			Assert.Equal(new[] { "2011-05-01.9", "2011-05-01.10" }, manifest.GetPublishedDictionariesVersions("2011-05-01.9"));
		}

		[Fact]
		public void UpdateReplacesAFolderThatHasSubfolders()
		{
			string root = Path.Combine(Path.GetTempPath(), "ralvivia-install-" + Path.GetRandomFileName());
			try
			{
				string temp = Path.Combine(root, "Temp"), working = Path.Combine(root, "bin");
				Directory.CreateDirectory(Path.Combine(temp, "Data"));
				File.WriteAllText(Path.Combine(temp, "Package.zip"), "zip");
				File.WriteAllText(Path.Combine(Path.Combine(temp, "Data"), "Rules.xml"), "new");
				Directory.CreateDirectory(Path.Combine(Path.Combine(working, "Data"), "Old"));
				File.WriteAllText(Path.Combine(Path.Combine(Path.Combine(working, "Data"), "Old"), "Rules.xml"), "old");
				// Move replaces the working folder with the staged contents: the new
				// Data/Rules.xml appears and the old Data/Old subfolder is gone.
				new Installer(new[] { new FileDownloaded("Package.zip", temp, null) }, "2.0", null, new string[0]).Move(working);
				Assert.Equal("new", File.ReadAllText(Path.Combine(Path.Combine(working, "Data"), "Rules.xml")));
				Assert.False(Directory.Exists(Path.Combine(Path.Combine(working, "Data"), "Old")));
			}
			finally
			{
				Directory.Delete(root, true);
			}
		}
	}
}
