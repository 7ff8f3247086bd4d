/*
 * Wraps a single node that describes a data grid column built from contributors, and exposes what
 * hangs off it in the node set. The owning HeapView comes from the parent link node, Column is a
 * child found by structure type, and ShowIconInDataGrid is a plain attribute. Contributors are
 * link children under the ContributorNodeColumnContributor__ContributorNodeColumn relation, each
 * pointing at a ContributionLink node. They can be looked up one at a time by contribution link,
 * listed all together, or added with InsertContributorNodeColumnContributor. Every property builds
 * new wrapper objects from the current nodes each time it is read.
 */
namespace Norrizo.Ralvivia.TypedRuleSet {
	using System;
	using System.Collections.Generic;

	public class ContributorNodeColumn:
		__TypedRuleSetObject
	{
		public Norrizo.Ralvivia.WritableNodeSet.OnlyNode OnlyNode {
			get {
				return (Norrizo.Ralvivia.WritableNodeSet.OnlyNode)this.Node;
			}
		}

		protected ContributorNodeColumn(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode contributorNodeColumnOnlyNode):
			base(typedRuleSet, contributorNodeColumnOnlyNode)
		{
		}

		/// <summary>
		/// Same rule as the other wrappers: null in gives null out, and a node of the wrong
		/// structure type throws ArgumentException.
		/// </summary>
		internal static ContributorNodeColumn New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.OnlyNode contributorNodeColumnOnlyNode)
		{
			if (contributorNodeColumnOnlyNode == null) {
				return null;
			} else if (contributorNodeColumnOnlyNode.Is(typedRuleSet.Structure.ContributorNodeColumn)) {
				return new ContributorNodeColumn(typedRuleSet, contributorNodeColumnOnlyNode);
			} else {
				throw new ArgumentException("Unexpected type of OnlyNode.");
			}
		}

		public Norrizo.Ralvivia.TypedRuleSet.HeapView HeapView {
			get {
				// The heap view is found from the parent link node each time; the column keeps no
				// reference to it.
				Norrizo.Ralvivia.WritableNodeSet.LinkNode parentLinkNode = this.OnlyNode.ParentLinkNode;
				Norrizo.Ralvivia.TypedRuleSet.HeapView heapView = Norrizo.Ralvivia.TypedRuleSet.HeapView.New(this.typedRuleSet, parentLinkNode);
				return heapView;
			}
		}
		public bool ShowIconInDataGrid {
			get {
				return this.OnlyNode[this.typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid];
			}
			set {
				// Like other setters in this set, the write is made on behalf of the rule set's
				// RoleNode.
				this.OnlyNode[this.typedRuleSet.Structure.ContributorNodeColumn__ShowIconInDataGrid, this.typedRuleSet.RoleNode] = value;
			}
		}

		public Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor ContributorNodeColumnContributor(Norrizo.Ralvivia.TypedRuleSet.ContributionLink contributionLink)
		{
			// Finds the child under the contributor relation whose target is the given
			// contribution link's node. If Child gives null, New passes that null through, so the
			// method returns null for a link with no contributor here.
			Norrizo.Ralvivia.WritableNodeSet.LinkNode HeapNode = this.Node.Child(this.typedRuleSet.Structure.ContributorNodeColumnContributor__ContributorNodeColumn, contributionLink.Node);
			Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor contributorNodeColumnContributor = Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(this.typedRuleSet, HeapNode);
			return contributorNodeColumnContributor;
		}

		public Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributors ContributorNodeColumnContributors {
			get {
				List<Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor> ContributorNodeColumnContributorList = new List<Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor>();

				// Each child under the relation is cast to LinkNode before it is wrapped, so a
				// child of any other node kind would throw InvalidCastException here.
				foreach (Norrizo.Ralvivia.WritableNodeSet.Node child in this.Node.Children(this.typedRuleSet.Structure.ContributorNodeColumnContributor__ContributorNodeColumn)) {
					Norrizo.Ralvivia.WritableNodeSet.LinkNode ContributorNodeColumnContributorLinkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)child;
					ContributorNodeColumnContributorList.Add(Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(this.typedRuleSet, ContributorNodeColumnContributorLinkNode));
				}

				return new Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributors(this.typedRuleSet, ContributorNodeColumnContributorList);
			}
		}

		public Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor InsertContributorNodeColumnContributor(Norrizo.Ralvivia.TypedRuleSet.ContributionLink contributionLink, Norrizo.Ralvivia.TypedRuleSet.WayVertex wrappingWayVertex)
		{
			// Creates the link child in one call: its type is ContributorNodeColumnContributor, it
			// sits under the column relation, it targets contributionLink's node, and it starts
			// with a WrappingWayVertex state that holds the vertex's node, or null when no vertex
			// is given.
			Norrizo.Ralvivia.WritableNodeSet.LinkNode HeapNode = this.Node.InsertChild(this.typedRuleSet.Structure.ContributorNodeColumnContributor, this.typedRuleSet.Structure.ContributorNodeColumnContributor__ContributorNodeColumn, contributionLink.Node, new Norrizo.Ralvivia.WritableNodeSet.StateNode(this.TypedRuleSet.Structure.ContributorNodeColumnContributor__WrappingWayVertex, wrappingWayVertex == null ? null : wrappingWayVertex.Node));
			Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor contributorNodeColumnContributor = Norrizo.Ralvivia.TypedRuleSet.ContributorNodeColumnContributor.New(this.typedRuleSet, HeapNode);
			return contributorNodeColumnContributor;
		}
		public Norrizo.Ralvivia.TypedRuleSet.Column Column {
			get {
				// The column is the child node of the Column structure type, wrapped by
				// Column.New.
				Norrizo.Ralvivia.WritableNodeSet.HeapNode HeapNode = this.Node.Child(this.typedRuleSet.Structure.Column);
				Norrizo.Ralvivia.TypedRuleSet.Column column = Norrizo.Ralvivia.TypedRuleSet.Column.New(this.typedRuleSet, HeapNode);
				return column;
			}
		}
	}
}
