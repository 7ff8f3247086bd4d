using System.Collections;
using System.Configuration.Install;
using System.IO;
using Norrizo.Ralvivia.Deployment;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
	[Collection("Updater settings")]
	public class ClientInstallerTests
	{
		/// <summary>
		/// Runs the installer the way InstallUtil does with /TargetDir=...: Install, Commit, then Uninstall.
		/// Mono's installutil.exe cannot: it never gives the installer a Context (null, so Commit fails),
		/// stops with its usage text at any switch it does not know (/TargetDir=...) and its /u calls
		/// Install, not Uninstall; so the context is given here. UpdateServer puts the machine's updater
		/// settings back afterwards.
		/// </summary>
		[Fact]
		public void CommitWritesTheUpdaterSettingsAndUninstallRemovesThem()
		{
			using (UpdateServer server = new UpdateServer())
			{
				string target = Path.Combine(server.Root, "Client");
				string configFile = Path.Combine(UpdateServer.ConfigFolder, BranchInfo.ConfigFileName);
				ClientInstaller installer = new ClientInstaller();
				installer.Context = new InstallContext();
				installer.Context.Parameters["TargetDir"] = target + "\\";
				Hashtable state = new Hashtable();
				installer.Install(state);
				installer.Commit(state);

				Assert.True(File.Exists(configFile));
				DsetaUpdater updater = new DsetaUpdater(null);
				Assert.Equal(Path.Combine(target, "V02\\bin"), updater.InstallationDirectory);
				Assert.Equal(UpdateMode.Internet, updater.DefaultUpdateMode);
				Assert.Equal(0, updater.DownloadDelay);

				installer.Uninstall(state);
				Assert.False(File.Exists(configFile));
			}
		}
	}
}
