/*
 * Serves a disposable update site for the downloader tests. Construction snapshots the two updater
 * settings files, creates a private site folder and an RSA key pair, and starts an HttpListener on
 * a free loopback port. It also starts a WinForms timer that closes modal dialogs. serve answers
 * each request from the site folder and re-arms itself, while Publish writes a signed package and
 * a manifest there. Dispose stops both listener and timer, restores or deletes the settings files,
 * and removes only folders that did not exist before.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Windows.Forms;
using Norrizo.Ralvivia.Downloader;
using Norrizo.Tools.Common;

namespace Ralvivia.Tests
{
	/// <summary>
	/// An update server for the tests: a folder served over HTTP on 127.0.0.1, a key pair, and
	/// packages published with the downloader's own manifest code. The machine's updater settings
	/// files are put back as they were when it is disposed.
	/// </summary>
	public sealed class UpdateServer : IDisposable
	{
		/// <summary>
		/// Public so that tests can refer to the machine-wide configuration folder.
		/// </summary>
		public static readonly string ConfigFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norrizo\Dseta Framework Client");
		/// <summary>
		/// The machine-wide and the per-user copy of the branch configuration file; keptSettings
		/// stores their contents under the same indexes.
		/// </summary>
		private static readonly string[] settingsFiles = {
			Path.Combine(ConfigFolder, BranchInfo.ConfigFileName),
			Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Norrizo\Dseta Framework Client"), BranchInfo.ConfigFileName) };
		private static readonly string tempFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Norrizo\Dseta Framework Client\Temp");
		/// <summary>
		/// A null entry records that the file did not exist, so Dispose deletes it instead of
		/// rewriting it.
		/// </summary>
		private readonly byte[][] keptSettings = new byte[2][];
		/// <summary>
		/// Recorded at construction so that Dispose removes only folders the tests created.
		/// </summary>
		private readonly bool hadConfigFolder = Directory.Exists(ConfigFolder), hadTempFolder = Directory.Exists(tempFolder);
		private readonly HttpListener listener = new HttpListener();
		public readonly string Root = Path.Combine(Path.GetTempPath(), "ralvivia-update-" + Path.GetRandomFileName());
		public readonly string Site;
		public readonly string Url;
		public readonly string PrivateKey;
		public readonly string PublicKey;
		private readonly System.Windows.Forms.Timer dialogCloser = new System.Windows.Forms.Timer();

		public UpdateServer()
		{
			for (int i = 0; i < settingsFiles.Length; i++)
				keptSettings[i] = File.Exists(settingsFiles[i]) ? File.ReadAllBytes(settingsFiles[i]) : null;
			Site = Path.Combine(Root, "site");
			Directory.CreateDirectory(Site);
			using (RSACryptoServiceProvider rsa = new RSACryptoServiceProvider(1024))
			{
				PrivateKey = rsa.ToXmlString(true);
				PublicKey = rsa.ToXmlString(false);
			}
			// Port 0 makes the system pick a free port; the probe is stopped so that the
			// HttpListener can bind it.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint)probe.LocalEndpoint).Port;
			probe.Stop();
			Url = "http://127.0.0.1:" + port + "/";
			listener.Prefixes.Add(Url);
			listener.Start();
			// Only one request is pending at a time; serve starts the next wait.
			listener.BeginGetContext(serve, null);
			// Answers the updater's message boxes (new version, critical version) with their first button.
			dialogCloser.Interval = 300;
			dialogCloser.Tick += delegate
			{
				// OpenForms is copied first because closing a form changes the collection, which
				// would break a direct enumeration.
				foreach (Form form in new System.Collections.ArrayList(Application.OpenForms))
					if (form.Modal) form.Close();
			};
			dialogCloser.Start();
		}

		private void serve(IAsyncResult result)
		{
			try
			{
				HttpListenerContext context = listener.EndGetContext(result);
				// The next wait starts before this request is handled; once the listener is
				// closed, EndGetContext throws and the catch ends the chain.
				listener.BeginGetContext(serve, null);
				string file = Path.Combine(Site, context.Request.Url.AbsolutePath.TrimStart('/'));
				if (File.Exists(file))
				{
					byte[] bytes = File.ReadAllBytes(file);
					// The length is set before the body is written, and the connection is closed
					// after each answer.
					context.Response.KeepAlive = false;
					context.Response.ContentLength64 = bytes.Length;
					context.Response.OutputStream.Write(bytes, 0, bytes.Length);
				}
				else
					context.Response.StatusCode = 404;
				context.Response.Close();
			}
			catch (Exception)
			{
			}
		}

		/// <summary>
		/// Zips the given files (name, content, name, content...) into site/version/Package.zip,
		/// signs it and writes site/Manifest.xml naming it as the current version.
		/// </summary>
		public string Publish(string version, string criticalVersion, params string[] namesAndContents)
		{
			string source = Path.Combine(Root, "package-" + version);
			// Steps by two: even entries are relative file names and odd entries their contents.
			for (int i = 0; i < namesAndContents.Length; i += 2)
			{
				string file = Path.Combine(source, namesAndContents[i]);
				// Creates any subfolder named in the file name, such as Data.
				Directory.CreateDirectory(Path.GetDirectoryName(file));
				File.WriteAllText(file, namesAndContents[i + 1]);
			}
			Directory.CreateDirectory(Path.Combine(Site, version));
			string package = Path.Combine(Path.Combine(Site, version), "Package.zip");
			ZipTools.ZipDirectory(source, package);
			ServerManifest manifest = new ServerManifest(new ServerManifestContent("Test updates", criticalVersion, null), Site);
			manifest.CreateNewVersion(version, version, "Version " + version, criticalVersion);
			// The package is signed with the private key, and updaters verify it against
			// PublicKey.
			manifest.SetCurrentVersionFile(package, PrivateKey);
			// Each call overwrites Manifest.xml, so the latest published version becomes the
			// current one.
			manifest.Save(Path.Combine(Site, "Manifest.xml"));
			return Url + "Manifest.xml";
		}

		public void Dispose()
		{
			// The timer and listener are stopped before any files are touched.
			dialogCloser.Dispose();
			listener.Close();
			for (int i = 0; i < settingsFiles.Length; i++)
			{
				// A snapshot is written back, and a file that did not exist before is deleted.
				if (keptSettings[i] != null)
				{
					Directory.CreateDirectory(Path.GetDirectoryName(settingsFiles[i]));
					File.WriteAllBytes(settingsFiles[i], keptSettings[i]);
				}
				else if (File.Exists(settingsFiles[i]))
					File.Delete(settingsFiles[i]);
			}
			if (Directory.Exists(Root))
				Directory.Delete(Root, true);
			// The temp folder lies inside the config folder, so it is checked first; each is
			// removed only if it was absent at construction.
			if (!hadTempFolder && Directory.Exists(tempFolder))
				Directory.Delete(tempFolder, true);
			if (!hadConfigFolder && Directory.Exists(ConfigFolder))
				Directory.Delete(ConfigFolder, true);
		}
	}
}
