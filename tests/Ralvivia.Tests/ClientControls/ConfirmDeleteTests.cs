/*
 * Tests the delete-confirmation dialog on a small country and city tree. Each test builds its
 * kinds and nodes in one transaction, checks constraints and commits. It then passes the node to
 * delete to the dialog's Init, through a writable node set over a local writer. The first test
 * expects the dialog's tree to list the country with its cities beneath it. The second expects
 * Init to throw when the country holds a modal only-child. One Labels object serves as both
 * baptizer and icon manager and names every node by its string identifier.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Norrizo.Ralvivia.ClientControls;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetProcessor;
using Norrizo.Tools.Common;
using Xunit;
using W = Norrizo.Ralvivia.WritableNodeSet;

namespace Ralvivia.Tests
{
	public class ConfirmDeleteTests
	{
		// Names nodes by their key and gives every node the same icon.
		class Labels : W.IWritableNodeBaptizer, IGenericIconManager
		{
			public string GetNodeLabel(HeapNode dRoleNode, Node dNode, BaseTransaction transaction) { return dNode.GetStringIdentifier(null, transaction); }
			public string GetNodeName(Node dNode, BaseTransaction transaction) { return dNode.GetStringIdentifier(null, transaction); }
			/// <summary>
			/// The writable-node members throw NotSupportedException, so any call to them during
			/// Init fails the test instead of returning an invented label or icon.
			/// </summary>
			public string GetNodeLabelByRuleSet(W.HeapNode wRoleNode, W.Node wNode, BaseTransaction transaction) { throw new NotSupportedException(); }
			public string GetNodeLabel(W.HeapNode wRoleNode, W.Node wNode, Node fromNode, BaseTransaction transaction) { throw new NotSupportedException(); }
			public string GetNodeName(W.Node wNode, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetIcon(Node sourceNode, BaseTransaction transaction) { return SystemIcons.Application; }
			public Icon GetIcon(W.Node sourceNode, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetIcon(W.Node sourceNode, out Cell iconCell, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetIcon(W.Node sourceNode, IGuiVertex vertex, IKindRelation fromParent, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetNodeIcon(Kind sourceKind, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetNodeIcon(W.Kind sourceKind, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetPluralIcon(Kind sourceKind, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetPluralIcon(W.Kind sourceKind, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetPluralIcon(W.Kind sourceKind, IGuiEdge edge, IKindRelation fromParent, BaseTransaction transaction) { throw new NotSupportedException(); }
			public Icon GetEllipsisIcon() { throw new NotSupportedException(); }
			/// <summary>
			/// The size is fixed, so the dialog always gets Tiny whatever it draws.
			/// </summary>
			public GuiSize IconSize { get { return GuiSize.Tiny; } }
			public void Dispose() { }
		}

		[Fact]
		public void DeletingACountryListsItsCities()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			TreeNode fr;
			// The cast picks the HeapNode overload of CreateTransaction for the null argument.
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				// A string key on each kind; the strings given to each TreeNode, such as "FR" and
				// "Paris", are the values it holds.
				new StringKey(country, t).SetCode("Code", t);
				TreeKind city = new TreeKind(nodeSet, t, "City", KindType.Base);
				city.SetParentKind(country, t);
				new StringKey(city, t).SetCode("Name", t);
				fr = new TreeNode(country, nodeSet.Root, "FR", t);
				new TreeNode(city, fr, "Paris", t);
				new TreeNode(city, fr, "Lyon", t);
				// BE is a second country that must not be listed: only fr goes to Init, so the
				// tree is expected to have exactly one root.
				new TreeNode(country, nodeSet.Root, "BE", t);
				t.CheckConstraints();
				t.Commit();
			}
			Labels labels = new Labels();
			using (FormConfirmDelete form = new FormConfirmDelete())
			{
				// The same Labels object is passed twice, once as the baptizer and once as the
				// icon manager; the last argument is null.
				form.Init(new W.WritableNodeSet(new LocalWriter(nodeSet)), new List<Node> { fr }, labels, labels, null);
				// Find with true searches the whole control tree. The expected shape is one root
				// (FR) with its two children (Paris and Lyon).
				System.Windows.Forms.TreeView tree = (System.Windows.Forms.TreeView)form.Controls.Find("treeView", true)[0];
				Assert.Equal(1, tree.Nodes.Count);
				Assert.Equal(2, tree.Nodes[0].Nodes.Count);
			}
		}

		[Fact]
		public void DeletingAFrozenCountryIsRefused()
		{
			NodeSet nodeSet = new NodeSet("Atlas", ConstraintsMode.Full);
			TreeNode fr;
			using (Transaction t = nodeSet.CreateTransaction((HeapNode)null))
			{
				TreeKind country = new TreeKind(nodeSet, t, "Country", KindType.Base);
				country.SetParentKind(nodeSet.RootKind, t);
				new StringKey(country, t).SetCode("Code", t);
				// A modal only-child freezes the country that holds it.
				OnlyKind lockKind = new OnlyKind(nodeSet, t, "Lock", KindType.Base);
				lockKind.SetParentKind(country, t);
				// Setting the kind as modal is what makes the delete fail; the node setup is
				// otherwise like the first test's.
				lockKind.SetIsModal(true, t);
				fr = new TreeNode(country, nodeSet.Root, "FR", t);
				new OnlyNode(lockKind, fr, t);
				t.CheckConstraints();
				t.Commit();
			}
			Labels labels = new Labels();
			using (FormConfirmDelete form = new FormConfirmDelete())
			{
				// Init itself throws, before anything is shown; the form is still created in a
				// using block so it is disposed.
				Assert.Throws<ApplicationErrorException>(() => form.Init(new W.WritableNodeSet(new LocalWriter(nodeSet)), new List<Node> { fr }, labels, labels, null));
			}
		}
	}
}
