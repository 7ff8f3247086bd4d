/*
 * Tests of the writable layer over a node set. Each test builds a small schema in one committed
 * transaction, wraps the node set in a WritableNodeSet over a writer, stages inserts and changes
 * in an InputBuffer, sends the buffer, and reads the stored result back through a
 * ReadableUsableTransaction. No node set is shared between tests. Every test starts from a fresh
 * schema with no stored nodes.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Xunit;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Ralvivia.Tests
{
	/// <summary>
	/// Each test calls build itself or creates its own node set, so every assertion on counts
	/// starts from an empty store.
	/// </summary>
	public class WritableNodeSetTests
	{
		// Root > Country (key Code, field Population); Note is a heap on Country; Border links two
		// countries (modes LandBorder and SeaBorder); Root > Region (int key Number, optional state
		// Country).
		static W.WritableNodeSet build()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			// The whole schema is created inside one transaction and only becomes visible once it
			// is checked and committed below.
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				new IntField(country, t, "Population");
				HeapKind note = new HeapKind(nodeSet, t, "Note", KindType.Base);
				// Country contributes to Note, so every stored country gets a Note heap child; two
				// sent countries therefore yield two Notes.
				note.GetContributorKinds(t).Add(country, t);
				LinkKind border = new LinkKind(nodeSet, t, "Border", KindType.Base);
				// Border has two key kinds on Country, From and To; insertBorder names From when
				// it places the link on its source country.
				new KeyKind(border, country, "From", t);
				new KeyKind(border, country, "To", t);
				// LandBorder and SeaBorder are modes over the core Border, so a link of either
				// mode is also listed under Border.
				new LinkKind(nodeSet, t, "LandBorder", KindType.Mode).AddCoreKind(border, t);
				new LinkKind(nodeSet, t, "SeaBorder", KindType.Mode).AddCoreKind(border, t);
				TreeKind region = new TreeKind(nodeSet, t, "Region", KindType.Base);
				region.SetParentKind(nodeSet.RootKind, t);
				new IntKey(region, t).SetCode("Number", t);
				State inCountry = new State(region, country, "Country", t);
				// Allowing null, with a null default, lets a region exist without a country and
				// lets the state be cleared later.
				inCountry.SetAllowNull(true, t);
				inCountry.SetDefaultValue("null", t);
				// Constraints are checked before Commit so a faulty schema fails here rather than
				// in the tests that use it.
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
			// Buffered inserts are not yet in the stored node set: the root still has no Country
			// child until the buffer is sent.
			Assert.Equal(0, writable.Convert(writable.NodeSet.Root).Children(country).Count);

			buffer.Send(null);

			// After Send, a fresh read transaction sees the committed countries, found by the same
			// Guid the buffered node carried.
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

		// A writer whose asynchronous results lose their first node, as a faulty server's would.
		class NodeLosingWriter : IWriter
		{
			/// <summary>
			/// Every member is passed straight through to the wrapped writer except ExecuteAsync.
			/// </summary>
			readonly LocalWriter writer;
			public NodeLosingWriter(LocalWriter writer) { this.writer = writer; }
			public NodeChangeEvents NodeChangeEvents { get { return writer.NodeChangeEvents; } }
			public NodeSet NodeSet { get { return writer.NodeSet; } }
			public bool IsNetwork { get { return false; } }
			public List<Node> Execute(ActionsList actionsList) { return writer.Execute(actionsList); }
			public List<Node> Execute(ActionsList actionsList, BaseTransaction transaction) { return writer.Execute(actionsList, transaction); }
			public void ExecuteAsync(ActionsList actionsList, EndExecuteList callback)
			{
				// Errors pass through untouched. A successful result is rebuilt with its impacted
				// nodes minus the first, so a list of three nodes arrives as its last two.
				writer.ExecuteAsync(actionsList, (source, args) => callback(source, args.Error != null ? args : new EndActionListArgs(args.ExecutedActions, args.ImpactedNodes.GetRange(1, args.ImpactedNodes.Count - 1))));
			}
		}

		[Fact]
		public void BufferSentAsynchronouslyReportsAWrongResultToItsCallBack()
		{
			// build always wraps a LocalWriter, so the cast holds.
			W.WritableNodeSet writable = new W.WritableNodeSet(new NodeLosingWriter((LocalWriter)build().Writer));
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.InputBuffer buffer = new W.InputBuffer(writable);
			writable.Root.GetBufferedNode(buffer).InsertChild(country, "FR", new W.FieldValue(country.IntField("Population"), 67));
			W.AsyncActionsArgs reported = null;
			// The callback is waited on through this event, for at most ten seconds, since
			// SendAsync is not relied on to have called it before it returns.
			ManualResetEvent called = new ManualResetEvent(false);

			buffer.SendAsync(null, (source, args) => { reported = args; called.Set(); });

			Assert.True(called.WaitOne(10000));
			// The shortened result reaches the callback as an error in its arguments, not as an
			// exception thrown by SendAsync.
			Assert.IsType<ArgumentOutOfRangeException>(reported.Error);
		}

		[Fact]
		public void DuplicateKeyInBufferIsRefused()
		{
			W.WritableNodeSet writable = build();
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.Node root = writable.Root.GetBufferedNode(new W.InputBuffer(writable));
			root.InsertChild(country, "FR");
			// A second insert with the same key in the same buffer is refused at once, before
			// anything is sent.
			Assert.Throws<ArgumentException>(() => root.InsertChild(country, "FR"));
		}

		[Fact]
		public void BufferedChildIsFoundByIntKey()
		{
			W.WritableNodeSet writable = build();
			W.TreeKind region = writable.Structure.TreeKind("Region");
			W.Node root = writable.Root.GetBufferedNode(new W.InputBuffer(writable));
			W.TreeNode seven = root.InsertChild(region, 7);
			// Lookup by int key returns the very buffered object that the insert produced, and a
			// repeat of key 7 is refused like a string key.
			Assert.Same(seven, root.Child(region, 7));
			Assert.Throws<ArgumentException>(() => root.InsertChild(region, 7));
		}

		// Two countries and the border between them, all new in one buffer.
		static W.LinkNode insertBorder(W.WritableNodeSet writable, W.InputBuffer buffer, string linkKind)
		{
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.Node root = writable.Root.GetBufferedNode(buffer);
			W.TreeNode fr = root.InsertChild(country, "FR", new W.FieldValue(country.IntField("Population"), 67));
			W.TreeNode be = root.InsertChild(country, "BE", new W.FieldValue(country.IntField("Population"), 11));
			W.LinkKind kind = writable.Structure.LinkKind(linkKind);
			// The two countries and the link between them are all new in the same buffer, so the
			// link's ends are resolved when the buffer is sent.
			return fr.InsertChild(kind, kind.KeyKind(country.Kind_, "From"), be);
		}

		[Fact]
		public void NewLinkChangesToAnotherMode()
		{
			W.WritableNodeSet writable = build();
			W.InputBuffer buffer = new W.InputBuffer(writable);
			W.LinkNode border = insertBorder(writable, buffer, "LandBorder");
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(writable.NodeSet))
				border.ChangeKind(writable.NodeSet.FindKind("SeaBorder", t), t);
			buffer.Send(null);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(writable.NodeSet))
				Assert.Equal("SeaBorder", writable.NodeSet.FindNode(border.Guid, t).GetKind(t).GetCode(t));
		}

		[Fact]
		public void HandlerRemovedFromOneModeStillFiresOnTheOther()
		{
			W.WritableNodeSet writable = build();
			W.Kind land = writable.Structure.Kind("LandBorder");
			W.Kind sea = writable.Structure.Kind("SeaBorder");
			List<string> inserted = new List<string>();
			W.AfterNodeActionDelegate handler = (node, args) => inserted.Add(node.Kind.Code);
			sea.AfterInsert += handler;
			land.AfterInsert += handler;
			// The handler was added to both modes and then removed from LandBorder only; exactly
			// one SeaBorder entry is expected, so removal on one mode must not detach it from the
			// other.
			land.AfterInsert -= handler;

			W.InputBuffer buffer = new W.InputBuffer(writable);
			insertBorder(writable, buffer, "SeaBorder");
			buffer.Send(null);

			Assert.Equal(new[] { "SeaBorder" }, inserted);
		}

		[Fact]
		public void AllNodesOfAKindAreListedWithABufferThatHoldsNone()
		{
			W.WritableNodeSet writable = build();
			W.InputBuffer buffer = new W.InputBuffer(writable);
			insertBorder(writable, buffer, "LandBorder");
			buffer.Send(null);

			using (ReadableUsableTransaction t = new ReadableUsableTransaction(writable.NodeSet))
			{
				// This buffer holds nothing, so each count comes only from the nodes already sent
				// and stored.
				W.InputBuffer empty = new W.InputBuffer(writable);
				Assert.Equal(2, writable.Structure.TreeKind("Country").GetAllTreeNodes(empty, t).Count);
				Assert.Equal(2, writable.Structure.HeapKind("Note").GetAllHeapNodes(empty, t).Count);
				// The link was inserted as LandBorder yet is listed under its core kind Border.
				Assert.Equal(1, writable.Structure.LinkKind("Border").GetAllLinkNodes(empty, t).Count);
			}
		}

		// A new country, its new modal Seal (which freezes it) and a new Signature link from the
		// country to that seal: the seal waits for the country's link, the link for the seal.
		[Fact]
		public void NodesThatWaitForEachOtherAreRefusedInsteadOfHanging()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind dCountry = new TreeKind(nodeSet, t, "Country", KindType.Base);
				dCountry.SetParentKind(nodeSet.RootKind, t);
				new StringKey(dCountry, t).SetCode("Code", t);
				OnlyKind dSeal = new OnlyKind(nodeSet, t, "Seal", KindType.Base);
				dSeal.SetParentKind(dCountry, t);
				// Seal is a modal only-child of Country, and Signature links a country to a seal.
				// The sent buffer therefore holds a cycle: the seal waits on the country's link,
				// and the link waits on the seal.
				dSeal.SetIsModal(true, t);
				LinkKind dSignature = new LinkKind(nodeSet, t, "Signature", KindType.Base);
				new KeyKind(dSignature, dCountry, "Signer", t);
				new KeyKind(dSignature, dSeal, "Seal", t);
				t.CheckConstraints();
				t.Commit();
			}
			W.WritableNodeSet writable = new W.WritableNodeSet(new LocalWriter(nodeSet));
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.LinkKind signature = writable.Structure.LinkKind("Signature");
			W.InputBuffer buffer = new W.InputBuffer(writable);
			W.TreeNode fr = writable.Root.GetBufferedNode(buffer).InsertChild(country, "FR");
			W.OnlyNode seal = fr.InsertChild(writable.Structure.OnlyKind("Seal"));
			fr.InsertChild(signature, signature.KeyKind(country.Kind_, "Signer"), seal);

			// Send runs on a separate task with a thirty-second limit, so a send that waits
			// forever fails the test instead of stalling the run. Inside the task, the send must
			// throw ArgumentException.
			Task send = Task.Run(() => Assert.Throws<ArgumentException>(() => buffer.Send(null)));
			Assert.True(send.Wait(TimeSpan.FromSeconds(30)));
		}

		[Fact]
		public void StateIsClearedThroughTheLockingIndexer()
		{
			W.WritableNodeSet writable = build();
			W.TreeKind country = writable.Structure.TreeKind("Country");
			W.TreeKind region = writable.Structure.TreeKind("Region");
			W.State inCountry = region.State(country.Kind_, "Country");
			W.InputBuffer buffer = new W.InputBuffer(writable);
			W.Node root = writable.Root.GetBufferedNode(buffer);
			W.TreeNode seven = root.InsertChild(region, 7);
			// The state is set to a country inserted in the same buffer, so it refers to an unsent
			// node.
			seven[inCountry] = root.InsertChild(country, "FR", new W.FieldValue(country.IntField("Population"), 67));
			buffer.Send(null);

			W.Node stored;
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(writable.NodeSet))
				stored = writable.Convert(writable.NodeSet.FindNode(seven.Guid, t));
			// Assigning null through the Locking indexer clears the state; this is permitted
			// because build allowed null for Country on Region.
			stored[inCountry, W.Node.LockStatusType.Locking] = null;
			Assert.Null(stored[inCountry]);
		}
	}
}
