/*
 * Exercises a LocalServer over a temporary gzipped node-set file through an explicit save, an
 * automatic save and a backup, and checks how ServerDescription persists and displays its
 * connection data. The save test builds the node set from the rule-set structure and installs a
 * WinForms synchronization context. After each save it calls waitFor before reading a file back
 * through serviceName, which loads that file from disk and returns the root's ServiceName. The two
 * description tests need no server: one writes and reads a temporary file, the other touches no
 * file.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetInitializer.Test;
using Norrizo.Tools.Common;
using Xunit;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;

namespace Ralvivia.Tests
{
	public class LocalServerTests
	{
		// Pumps the WinForms queue (the background saves report back through it) until done or 30 s.
		static void waitFor(Func<bool> done)
		{
			// The deadline is fixed once, so the loop ends either when the condition holds or 30
			// seconds after the call, whichever comes first.
			DateTime end = DateTime.Now.AddSeconds(30);
			while (!done() && DateTime.Now < end)
			{
				Application.DoEvents();
				Thread.Sleep(20);
			}
			// The condition is evaluated again after the loop, so a condition met just at the
			// deadline still passes, and a timeout shows as a failed assertion rather than a hang.
			Assert.True(done());
		}

		[Fact]
		public void OpenedFileIsSavedAutoSavedAndBackedUp()
		{
			// A random folder keeps runs apart, and backup files are later counted by pattern
			// inside this folder only.
			string folder = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			string path = Path.Combine(folder, "svc.xml.gz");
			// The current context is kept so that finally can put it back whatever the test does.
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			try
			{
				UnitTest structure = new UnitTest();
				structure.SetUp();
				structure.TestRuleSetStructure();
				// The file has to exist before FileLock and NodeSetHandler open it.
				ComNodeSet.Save(structure.NodeSet, path);

				// Opened as the client opens a file: locked, loaded, wrapped with its expression parser.
				FileLock fileLock = new FileLock(path);
				NodeSet nodeSet = new NodeSetHandler(null, NodeSetSource.XML, path).LoadNodeSet("svc");
				WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet));
				writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
				using (StatusStrip statusStrip = new StatusStrip())
				using (LocalServer server = new LocalServer(writableNodeSet, NodeSetSource.XML, path, fileLock, null, statusStrip))
				{
					server.Start();
					// A freshly started server has nothing unsaved; the next assignment must turn
					// the flag on.
					Assert.False(server.IsNodeSetChangedSinceLastSave);
					server.RuleSet.Root.ServiceName = "Saved";
					Assert.True(server.IsNodeSetChangedSinceLastSave);

					// Saved in the background, as the client's Save menu does.
					server.Save(true);
					// Save(true) returns before the write ends, so the file is read only once
					// SavingInProgress is false.
					waitFor(() => !server.SavingInProgress);
					Assert.False(server.IsNodeSetChangedSinceLastSave);
					Assert.Equal("Saved", serviceName(path));

					server.RuleSet.Root.ServiceName = "AutoSaved";
					server.AutomaticSave();
					waitFor(() => !server.SavingInProgress);
					// The automatic save clears only its own flag; the regular flag stays set
					// because the main file still holds "Saved".
					Assert.False(server.IsNodeSetChangedSinceLastAutomaticSave);
					Assert.True(server.IsNodeSetChangedSinceLastSave);
					// A fresh handler on the same path gives the restoration file's name, so this
					// reads where the automatic save wrote and not the main file.
					string restoreFile = FileRestoration.GetRestorationFileName(new NodeSetHandler(null, NodeSetSource.XML, path), "AutoSaved");
					Assert.Equal("AutoSaved", serviceName(restoreFile));

					server.SaveBackup(false, "before release");
					waitFor(() => !server.SavingInProgress);
					// After SaveBackup the main file also holds "AutoSaved" and the regular flag
					// is clear, so this call writes the main file as well as exactly one backup.
					Assert.False(server.IsNodeSetChangedSinceLastSave);
					Assert.Equal("AutoSaved", serviceName(path));
					string[] backups = Directory.GetFiles(folder, "svc *.xml.gz");
					Assert.Single(backups);
					Assert.Equal("AutoSaved", serviceName(backups[0]));
				}
			}
			finally
			{
				SynchronizationContext.SetSynchronizationContext(previous);
				// Files are set to Normal first, because a read-only file can make the recursive
				// delete fail.
				foreach (string file in Directory.GetFiles(folder))
					File.SetAttributes(file, FileAttributes.Normal);
				Directory.Delete(folder, true);
			}
		}

		[Fact]
		public void ConnectionDescriptionIsSavedLoadedAndShownWithItsServer()
		{
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + ".xml");
			try
			{
				ServerDescription description = new ServerDescription();
				description.Protocole = ProxyType.WebService;
				description.URI = "http://localhost/";
				description.AccessLogin = "anna";
				description.Save(path);
				ServerDescription loaded = ServerDescription.Load(path);
				Assert.Equal("http://localhost/", loaded.URI);
				// For a web service, Display shows the access login and the host taken from the
				// URI, not the whole URI.
				Assert.Equal("login(anna)@localhost", loaded.Display);
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void DatabaseDescriptionIsShownAndLoggedWithoutItsPassword()
		{
			ServerDescription description = new ServerDescription();
			description.Protocole = ProxyType.Database;
			description.URI = "server=db1;uid=anna;pwd=secret;database=sales";
			// With the server=…;database=… form, Display keeps only the server and the database,
			// joined by a slash.
			Assert.Equal("db1/sales", description.Display);
			// ToString replaces the password value with five asterisks and ends each entry with a
			// semicolon.
			Assert.Contains("URI = server=db1;uid=anna;pwd=*****;database=sales;", description.ToString());
			description.URI = "Data Source=db1;Initial Catalog=sales;User ID=anna;Password=secret";
			// In the Data Source/Initial Catalog form the short view is not built, so Display
			// shows the whole string with only the password masked.
			Assert.Equal("Data Source=db1;Initial Catalog=sales;User ID=anna;Password=*****", description.Display);
			Assert.DoesNotContain("secret", description.ToString());
		}

		static string serviceName(string file)
		{
			// Loading from disk means the assertion sees what was written, not the server's
			// in-memory node set.
			NodeSet nodeSet = ComNodeSet.Load(file, ConstraintsMode.Full);
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(nodeSet))
				return (string)nodeSet.FindKind("Root", t).GetAttribute("ServiceName", t).GetValue(nodeSet.Root, t);
		}
	}
}
