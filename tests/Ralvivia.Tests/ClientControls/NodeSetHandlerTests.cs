/*
 * Builds a small node set in memory, saves it through a NodeSetHandler to a temporary file ending
 * in .gz or .xml, then loads it back through a second handler on the same path. The test checks
 * that the Country kind comes back as a tree kind and that the node count matches the source. A
 * WinForms synchronization context is installed for the run. The previous context is restored and
 * the file deleted in a finally block, whatever the outcome.
 */
using System;
using System.IO;
using System.Threading;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
	public class NodeSetHandlerTests
	{
		// Root > Country (tree, key Code, field Population), one node FR.
		static NodeSet build()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			// The cast on null picks the CreateTransaction overload that takes a HeapNode.
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				IntField population = new IntField(country, t, "Population");
				new TreeNode(country, nodeSet.Root, "FR", t).SetValue(population, 67, t);
				// Constraints are checked before the commit because the set was created in Full
				// constraints mode.
				t.CheckConstraints();
				t.Commit();
			}
			return nodeSet;
		}

		[Theory]
		[InlineData(".gz")]
		[InlineData(".xml")]
		public void SavedFileLoadsBackThroughTheHandler(string extension)
		{
			// The handler writes through a .gz temporary file; the file is compressed as its own name says.
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + extension);
			// The busy form's worker reports back through the WinForms context, as in the client.
			SynchronizationContext previous = SynchronizationContext.Current;
			SynchronizationContext.SetSynchronizationContext(new System.Windows.Forms.WindowsFormsSynchronizationContext());
			try
			{
				NodeSet source = build();
				NodeSetHandler handler = new NodeSetHandler(null, NodeSetSource.XML, path);
				// The save may hand back a file lock. Any lock returned is disposed before a
				// second handler opens the same path.
				FileLock fileLock = handler.SaveNodeSet(source, "Atlas", null);
				if (fileLock != null)
					fileLock.Dispose();

				NodeSet loaded = new NodeSetHandler(null, NodeSetSource.XML, path).LoadNodeSet("Atlas");
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(loaded))
				{
					Kind country = loaded.FindKind("Country", t);
					Assert.IsType<TreeKind>(country);
					// Each node set is counted under its own read transaction.
					using (ReadableUsableTransaction s = new ReadableUsableTransaction(source))
						Assert.Equal(source.NodesCount(s), loaded.NodesCount(t));
				}
			}
			finally
			{
				// Restoring in the finally block gives later tests the old context even when an
				// assertion fails here.
				SynchronizationContext.SetSynchronizationContext(previous);
				File.Delete(path);
			}
		}
	}
}
