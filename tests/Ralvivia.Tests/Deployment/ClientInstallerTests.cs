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
		/// Runs the installer through InstallUtil with /TargetDir=...: Install and Commit, then /u Uninstall.
		/// Mono's installutil.exe cannot (no Context for the installer, usage text at /TargetDir=..., /u
		/// calls Install), so the InstallUtil stand-in is used. UpdateServer puts the machine's updater
		/// settings back afterwards.
		/// </summary>
		[Fact]
		public void CommitWritesTheUpdaterSettingsAndUninstallRemovesThem()
		{
			using (UpdateServer server = new UpdateServer())
			{
				string target = Path.Combine(server.Root, "Client");
				string configFile = Path.Combine(UpdateServer.ConfigFolder, BranchInfo.ConfigFileName);
				string installerAssembly = typeof(ClientInstaller).Assembly.Location;
				Assert.Equal(0, InstallUtil.Program.Main(new[] { "/TargetDir=" + target + "\\", installerAssembly }));

				Assert.True(File.Exists(configFile));
				DsetaUpdater updater = new DsetaUpdater(null);
				Assert.Equal(Path.Combine(target, "V02\\bin"), updater.InstallationDirectory);
				Assert.Equal(UpdateMode.Internet, updater.DefaultUpdateMode);
				Assert.Equal(0, updater.DownloadDelay);

				Assert.Equal(0, InstallUtil.Program.Main(new[] { "/u", "/TargetDir=" + target + "\\", installerAssembly }));
				Assert.False(File.Exists(configFile));
			}
		}
	}
}
