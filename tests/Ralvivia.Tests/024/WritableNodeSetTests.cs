using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Ralvivia.Tests
{
	public class WritableNodeSetTests
	{
		// Root > Country (key Code, field Population); Note is a heap on Country.
		static W.WritableNodeSet build()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				new IntField(country, t, "Population");
				HeapKind note = new HeapKind(nodeSet, t, "Note", KindType.Base);
				note.GetContributorKinds(t).Add(country, t);
				t.CheckConstraints();
				t.Commit();
			}
			return new W.WritableNodeSet(new LocalWriter(nodeSet));
		}

		[Fact]
		public void BufferedChangesAreSentAndCommitted()
		{
			W.WritableNodeSet writable = build();
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.InputBuffer buffer = new W.InputBuffer(writable);
			W.Node root = writable.Root.GetBufferedNode(buffer);
			W.TreeNode fr = root.InsertChild(country, "FR", new W.FieldValue(country.IntField("Population"), 67));
			root.InsertChild(country, "BE", new W.FieldValue(country.IntField("Population"), 11));
			Assert.Equal(0, writable.Convert(writable.NodeSet.Root).Children(country).Count);

			buffer.Send(null);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(writable.NodeSet))
			{
				Kind dCountry = writable.NodeSet.FindKind("Country", t);
				Assert.Equal(2, dCountry.GetAllNodes(t).Count);
				Node dFr = writable.NodeSet.FindNode(fr.Guid, t);
				Assert.Equal(67, dFr.GetValue((Field)dCountry.GetAttribute("Population", t), t));
				// The country's heap child was created along with it.
				Assert.NotNull(dFr.ChildFiltered((HeapKind)writable.NodeSet.FindKind("Note", t), t));
			}
		}

		[Fact]
		public void DuplicateKeyInBufferIsRefused()
		{
			W.WritableNodeSet writable = build();
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.Node root = writable.Root.GetBufferedNode(new W.InputBuffer(writable));
			root.InsertChild(country, "FR");
			Assert.Throws<ArgumentException>(() => root.InsertChild(country, "FR"));
		}
	}
}
