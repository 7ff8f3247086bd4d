/*
 * Saves node sets with ComNodeSet and loads them back, as plain XML and as gzip, then compares the
 * reloaded kinds, keys, fields, heap contributors, link ends and states with the source. build
 * creates a small schema that has a tree, only, link and heap kind and a state, fills it with
 * data, and records node Guids in fields. The round-trip test uses those Guids to find the same
 * nodes in the loaded copy, whose objects are new instances. Separate tests cover a decimal key
 * written under a comma culture, the flags of event actions after serialization, and a file that
 * is not a node set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Norrizo.Ralvivia.CommunicationData;
using Norrizo.Ralvivia.Data;
using Xunit;

namespace Ralvivia.Tests
{
	public class ComNodeSetTests
	{
		/// <summary>
		/// Filled by build; the loaded node set shares no objects with the source, so nodes are
		/// found again by Guid.
		/// </summary>
		Guid fr, be, border, capital, note, anna;

		// Root > Country (tree, key Code, field Population) > Capital (only, field City);
		// Border links two countries; Note is a heap on Country; Person has a state to Country.
		NodeSet build()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			// The cast selects the CreateTransaction overload that takes a HeapNode, passing null.
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				IntField population = new IntField(country, t, "Population");
				OnlyKind capitalKind = new OnlyKind(nodeSet, t, "Capital", KindType.Base);
				capitalKind.SetParentKind(country, t);
				StringField city = new StringField(capitalKind, t, "City");
				LinkKind borderKind = new LinkKind(nodeSet, t, "Border", KindType.Base);
				// Border gets two key kinds, both on Country; their order, From then To, is what
				// the load test expects back from KeyKinds.
				new KeyKind(borderKind, country, "From", t);
				new KeyKind(borderKind, country, "To", t);
				HeapKind noteKind = new HeapKind(nodeSet, t, "Note", KindType.Base);
				// Making Country a contributor of Note lets each Note node hang on one country.
				noteKind.GetContributorKinds(t).Add(country, t);
				StringField text = new StringField(noteKind, t, "Text");
				TreeKind person = new TreeKind(nodeSet, t, "Person", KindType.Base);
				person.SetParentKind(nodeSet.RootKind, t);
				new StringKey(person, t).SetCode("Name", t);
				// The load test finds this state under the attribute name "NationalityCountry".
				State nationality = new State(person, country, "Nationality", t);

				TreeNode frNode = new TreeNode(country, nodeSet.Root, "FR", t);
				TreeNode beNode = new TreeNode(country, nodeSet.Root, "BE", t);
				frNode.SetValue(population, 67, t);
				beNode.SetValue(population, 11, t);
				OnlyNode capitalNode = new OnlyNode(capitalKind, frNode, t);
				capitalNode.SetValue(city, "Paris", t);
				HeapNode noteNode = new HeapNode(noteKind, frNode, t);
				noteNode.SetValue(text, "wine", t);
				new HeapNode(noteKind, beNode, t).SetValue(text, "beer", t);
				// The parent array follows the key kind order: From is FR and To is BE.
				LinkNode borderNode = new LinkNode(borderKind, new Node[] { frNode, beNode }, t);
				TreeNode annaNode = new TreeNode(person, nodeSet.Root, "Anna", t);
				annaNode.SetNode(nationality, beNode, t);
				fr = frNode.Guid; be = beNode.Guid; border = borderNode.Guid;
				capital = capitalNode.Guid; note = noteNode.Guid; anna = annaNode.Guid;
				t.CheckConstraints();
				t.Commit();
			}
			return nodeSet;
		}

		[Theory]
		[InlineData(".xml")]
		[InlineData(".xml.gz")]
		public void SavedNodeSetLoadsBackWithKindsNodesFieldsAndStates(string extension)
		{
			NodeSet source = build();
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + extension);
			try
			{
				ComNodeSet.Save(source, path);
				// Only the first two bytes are read: 0x1f 0x8b is the gzip signature, so the
				// extension alone decides whether the file is compressed or plain XML.
				byte[] head = new byte[2];
				using (FileStream stream = File.OpenRead(path))
					stream.Read(head, 0, 2);
				if (extension.EndsWith(".gz"))
					Assert.Equal(new byte[] { 0x1f, 0x8b }, head);
				else
					Assert.StartsWith("<?xml", File.ReadAllText(path));

				NodeSet loaded = ComNodeSet.Load(path, ConstraintsMode.Full);
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(loaded))
				using (ReadableUsableTransaction s = new ReadableUsableTransaction(source))
				{
					Assert.Equal("Atlas", loaded.GetName(t));
					// An equal node count also covers nodes the later checks do not visit, such as
					// Belgium's note and the root.
					Assert.Equal(source.NodesCount(s), loaded.NodesCount(t));
					Kind country = loaded.FindKind("Country", t);
					Assert.IsType<TreeKind>(country);
					Assert.IsType<OnlyKind>(loaded.FindKind("Capital", t));
					LinkKind borderKind = Assert.IsType<LinkKind>(loaded.FindKind("Border", t));
					Assert.IsType<HeapKind>(loaded.FindKind("Note", t));

					Node frNode = loaded.FindNode(fr, t);
					Assert.Equal("FR", ((TreeNode)frNode).GetKey(t));
					// Fields are found again by name on the loaded kind, because the source's
					// Field objects belong to the other node set.
					Assert.Equal(67, frNode.GetValue((Field)country.GetAttribute("Population", t), t));
					Assert.Equal(11, loaded.FindNode(be, t).GetValue((Field)country.GetAttribute("Population", t), t));
					OnlyNode capitalNode = (OnlyNode)loaded.FindNode(capital, t);
					Assert.Equal(fr, capitalNode.GetParent(t).Guid);
					Assert.Equal("Paris", capitalNode.GetValue((Field)loaded.FindKind("Capital", t).GetAttribute("City", t), t));
					HeapNode noteNode = (HeapNode)loaded.FindNode(note, t);
					Assert.Equal(fr, noteNode.GetContributor(t).Guid);
					Assert.Equal("wine", noteNode.GetValue((Field)loaded.FindKind("Note", t).GetAttribute("Text", t), t));
					LinkNode borderNode = (LinkNode)loaded.FindNode(border, t);
					// The link's ends are read in KeyKinds order and must come back as FR then BE.
					Assert.Equal(new[] { fr, be }, borderKind.KeyKinds[t].Select(k => borderNode.GetNode(k, t).Guid));
					Kind person = loaded.FindKind("Person", t);
					Assert.Equal(be, loaded.FindNode(anna, t).GetNode((State)person.GetAttribute("NationalityCountry", t), t).Guid);
				}
			}
			finally
			{
				File.Delete(path);
			}
		}

		[Fact]
		public void DecimalKeySavedUnderACommaCultureLoadsBackUnchanged()
		{
			// A decimal key of 1.5 would be written as "1,5" by culture-dependent formatting under
			// fr-FR; the test passes when saving and loading under that culture give back exactly
			// 1.5m.
			NodeSet source = new NodeSet("Rates", ConstraintsMode.Full);
			Guid rate;
			using (Transaction t = source.CreateTransaction((HeapNode)null))
			{
				TreeKind rateKind = new TreeKind(source, t, "Rate", KindType.Base);
				rateKind.SetParentKind(source.RootKind, t);
				new DecimalKey(rateKind, t);
				rate = new TreeNode(rateKind, source.Root, 1.5m, t).Guid;
				t.CheckConstraints();
				t.Commit();
			}
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + ".xml");
			// The thread's culture is kept so that finally can restore it for the other tests.
			CultureInfo previous = Thread.CurrentThread.CurrentCulture;
			try
			{
				Thread.CurrentThread.CurrentCulture = new CultureInfo("fr-FR");
				ComNodeSet.Save(source, path);
				NodeSet loaded = ComNodeSet.Load(path, ConstraintsMode.Full);
				using (ReadableUsableTransaction t = new ReadableUsableTransaction(loaded))
					Assert.Equal(1.5m, ((TreeNode)loaded.FindNode(rate, t)).GetKey(t));
			}
			finally
			{
				Thread.CurrentThread.CurrentCulture = previous;
				File.Delete(path);
			}
		}

		[Fact]
		public void EventActionsSentOverTheWireKeepTheirUserAndExpanderFlags()
		{
			// Each is rebuilt without its referenced action, which is linked to it afterwards.
			Norrizo.Ralvivia.CommunicationData.Action referenced = new BeforeEventInvokeAction(null, false, false);
			// The three action types cover the flag pairs true/false, false/true and true/true.
			foreach (EventInvokeAction sent in new EventInvokeAction[] { new BeforeEventInvokeAction(referenced, true, false),
				new JustAfterEventInvokeAction(referenced, false, true), new AfterEventInvokeAction(referenced, true, true) })
			{
				// The action is turned into its serializable form and back with no context; only
				// the two flags are compared.
				EventInvokeAction received = (EventInvokeAction)sent.ToSerializableAction(null, null).ToAction(null, null, null);
				Assert.Equal(sent.IsUserAction, received.IsUserAction);
				Assert.Equal(sent.IsExpanderAction, received.IsExpanderAction);
			}
		}

		[Fact]
		public void LoadRefusesAFileThatIsNoNodeSet()
		{
			string path = Path.Combine(Path.GetTempPath(), "ralvivia-" + Path.GetRandomFileName() + ".xml");
			// The XML is well formed but its root is not a node set; any exception type is
			// accepted.
			File.WriteAllText(path, "<Other/>");
			try
			{
				Assert.ThrowsAny<Exception>(() => ComNodeSet.Load(path, ConstraintsMode.Full));
			}
			finally
			{
				File.Delete(path);
			}
		}
	}
}
