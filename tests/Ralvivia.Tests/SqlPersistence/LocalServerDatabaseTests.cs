using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.ClientControls.FormTools;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Communication;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet.WritableNodeSet;

namespace Ralvivia.Tests
{
	/// <summary>
	/// LocalServer saves its node set into a database (the user picks it in the database dialog) and the client
	/// opens it back from there, through NodeSetHandler and the provider its settings name (App.config).
	/// </summary>
	public class LocalServerDatabaseTests : IDisposable
	{
		private readonly string database = "ralvivia_005_" + Guid.NewGuid().ToString("N");

		public LocalServerDatabaseTests()
		{
			SqlPersistenceTests.admin("CREATE DATABASE " + database);
		}

		public void Dispose()
		{
			SqlPersistenceTests.admin("DROP DATABASE IF EXISTS " + database + " WITH (FORCE)");
		}

		[Fact]
		public void NodeSetSavedInDatabaseIsOpenedBack()
		{
			string uri = SqlPersistenceTests.server + ";Database=" + database;
			// The client reads the provider from ClientMainForm.exe.config (NodeSetSQLProviderName); under Mono a test
			// host has no entry assembly and gets the settings' defaults, so the handler's provider is set here.
			typeof(NodeSetHandler).GetField("providerName", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, "SqlClientOnPostgreSql");
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
			// Answers the database dialog as a user would: types the connection string, presses OK.
			string unexpected = null;
			System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
			user.Tick += delegate
			{
				foreach (Form form in Application.OpenForms)
				{
					// Windows other tests left open are not this test's dialogs.
					if (!form.Modal)
						continue;
					// Any other dialog (an error) is closed too, so the test fails instead of waiting.
					if (form is NodeSetSQLChooserForm)
						((NodeSetSQLChooserForm)form).URI = uri;
					else
						unexpected = form.Text;
					form.DialogResult = form is NodeSetSQLChooserForm ? DialogResult.OK : DialogResult.Cancel;
					break;
				}
			};
			try
			{
				NodeSet source = SqlPersistenceTests.Structure();
				// Taken now: the server disposes its node set.
				List<string> expected = SqlPersistenceTests.describe(source);
				using (StatusStrip statusStrip = new StatusStrip())
				{
					using (LocalServer server = new LocalServer(writable(source), NodeSetSource.XML, null, null, null, statusStrip))
					{
						user.Start();
						server.SaveInDatabase();
						DateTime end = DateTime.Now.AddSeconds(120);
						while (server.SavingInProgress && DateTime.Now < end)
						{
							Application.DoEvents();
							Thread.Sleep(20);
						}
						user.Stop();
						Assert.Null(unexpected);
						Assert.False(server.SavingInProgress);
						Assert.Equal(NodeSetSource.SQL, server.Source);
						Assert.Equal(uri, server.URI);
					}

					NodeSet loaded = new NodeSetHandler(null, NodeSetSource.SQL, uri).LoadNodeSet("Atlas");
					using (LocalServer server = new LocalServer(writable(loaded), NodeSetSource.SQL, uri, null, null, statusStrip))
					{
						Assert.False(server.IsReadOnly);
						Assert.Equal("Atlas", server.RuleSet.Root.ServiceName);
						Assert.Equal(expected, SqlPersistenceTests.describe(loaded));
					}
				}
			}
			finally
			{
				user.Dispose();
				SynchronizationContext.SetSynchronizationContext(previous);
			}
		}

		private static WritableNodeSet writable(NodeSet nodeSet)
		{
			WritableNodeSet writableNodeSet = new WritableNodeSet(new LocalWriter(nodeSet));
			writableNodeSet.ExpressionParser = new ExpressionParser(writableNodeSet);
			return writableNodeSet;
		}
	}
}
