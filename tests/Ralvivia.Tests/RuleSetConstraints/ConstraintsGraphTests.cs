/*
 * Checks that ConstraintsGraph rebuilds the parent constraints of rule-set kinds from a committed
 * RuleSetStructure. It runs three transactions in order: the first builds and commits the
 * structure, the second clears one kind's parent constraints and regenerates them, and the third
 * adds vertex nodes. In that third transaction, a vertex under an allowed parent passes the
 * constraint check and one under another kind is refused.
 */
using Norrizo.Ralvivia;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.RuleSetConstraints;
using Norrizo.Ralvivia.RuleSetInitializer;
using Xunit;

namespace Ralvivia.Tests
{
	public class ConstraintsGraphTests
	{
		/// <summary>
		/// A HeapWayVertex under the first node of the given mode of Kind, with its non-null fields set.
		/// </summary>
		static void newVertex(NodeSet nodeSet, string parentKind, Transaction t)
		{
			// The parent is the first node of parentKind, so that kind needs at least one node or
			// the [0] index throws.
			Norrizo.Ralvivia.Data.Kind vertex = nodeSet.FindKind("HeapWayVertex", t);
			TreeNode node = new TreeNode((TreeKind)vertex, nodeSet.FindKind(parentKind, t).GetAllNodes(t)[0], parentKind + ".Vertex", t);
			// These fields are set to false so the node meets every rule except its placement, and
			// any refusal can only come from the parent constraint.
			foreach (string field in new[] { "UseLabelInTreeView", "UseIconInTreeView", "FavoriteWrappingWayVertex" })
				node.SetValue(vertex.Fields[field, t], false, t);
		}

		[Fact]
		public void ParentConstraintsAreWrittenAndAChangeBreakingThemIsRefused()
		{
			NodeSet nodeSet = new NodeSet("", ConstraintsMode.Full);
			using (WritableUsableTransaction t = new WritableUsableTransaction(nodeSet))
			{
				new RuleSetStructure(nodeSet, t);
				t.CheckConstraints();
				t.Commit();
			}
			using (Transaction t = nodeSet.CreateTransaction(null))
			{
				// A Vertex sits under a Kind; the rule set narrows its HeapWayVertex mode to the HeapKind mode of Kind.
				TreeKind vertex = (TreeKind)nodeSet.FindKind("HeapWayVertex", t);
				Norrizo.Ralvivia.Data.Kind heapKind = nodeSet.FindKind("HeapKind", t);
				// Cleared so that only ApplyOnNodeSet can make the assertion below pass.
				vertex.ParentConstraints.Clear(t);
				Assert.Empty(vertex.TreeParentConstraints.GetParentKinds(t));

				new ConstraintsGraph(nodeSet, t).ApplyOnNodeSet(t);

				Assert.Equal(new[] { heapKind }, vertex.TreeParentConstraints.GetParentKinds(t));
				Assert.Contains(vertex, heapKind.ChildConstraints.GetTreeChildren(vertex.GetParentRelation(t), t));
				t.CheckConstraints();
				t.Commit();
			}
			using (Transaction t = nodeSet.CreateTransaction(null))
			{
				newVertex(nodeSet, "HeapKind", t);
				t.CheckConstraints();

				// The HeapKind vertex has already passed the check, so the refusal comes only from
				// this second vertex; Rollback then discards both.
				newVertex(nodeSet, "LinkKind", t);
				ConstraintException refused = Assert.Throws<ConstraintException>(() => t.CheckConstraints());
				Assert.Equal("ConstraintTreeNode", refused.ExceptionMessages[0].messageKey);
				t.Rollback();
			}
		}
	}
}
