/*
 * Wraps rule-set edges as edges of the GUI graph and builds equality keys for caching property
 * grids per GUI vertex. PropertyGridCacheIndexer reduces a writable node to its kind plus flags
 * for a detached node with no parent or no key node. Two indexers for the same vertex and kind are
 * then equal only when those flags match. RuleSetGuiEdge either copies its settings from another
 * edge or reads them from a rule-set Edge in init, which parses the optional label, tooltip and
 * filtering expressions. CompareTo orders edges so forward heap edges come first and the rest
 * follow by rank.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.Expression.Parsing;
using Norrizo.Ralvivia.Internationalization;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.NodeSetWriter;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetProcessor.BroadcastWayExplorer;
using Norrizo.Ralvivia.TypedRuleSet;
using Norrizo.Tools.Common;

using Path = System.IO.Path;
using Resources = Norrizo.Ralvivia.Internationalization.Properties.Resources;
using Norrizo.Ralvivia.RuleSetConstraints;
using KeyKind = Norrizo.Ralvivia.TypedRuleSet.KeyKind;
using State = Norrizo.Ralvivia.TypedRuleSet.State;

namespace Norrizo.Ralvivia.RuleSetProcessor.GuiWay
{
	/// <summary>
	/// Equality key made of a GUI vertex, a node kind and the parent-missing flags of one writable
	/// node, so nodes that differ only in identity share an entry.
	/// </summary>
	public class PropertyGridCacheIndexer
	{
		private readonly GuiVertex guiVertex;
		private readonly Norrizo.Ralvivia.WritableNodeSet.Kind coreKind;
		/// <summary>
		/// True only for a detached tree or only node whose Parent is null; stays false for every
		/// other node type.
		/// </summary>
		private readonly bool noMonoParentNode;
		/// <summary>
		/// Filled only for link nodes, with one entry per key kind of the link kind: true when the
		/// node is detached and has no key node of that kind.
		/// </summary>
		private readonly Dictionary<Norrizo.Ralvivia.WritableNodeSet.KeyKind, bool> noParentKeyNode = new Dictionary<Norrizo.Ralvivia.WritableNodeSet.KeyKind, bool>();

		public PropertyGridCacheIndexer(GuiVertex guiVertex, Norrizo.Ralvivia.WritableNodeSet.Node coreNode)
		{
			if (guiVertex == null)
			{
				throw new ArgumentException("The gui vertex should not be null in a cache indexer.");
			}
			this.guiVertex = guiVertex;
			this.coreKind = coreNode.Kind;
			// Tree and only nodes are tested the same way through their own Parent property. Any
			// other node type leaves both flags at their defaults.
			if (coreNode is Norrizo.Ralvivia.WritableNodeSet.TreeNode)
			{
				noMonoParentNode = coreNode.IsDetached && ((Norrizo.Ralvivia.WritableNodeSet.TreeNode)coreNode).Parent == null;
			}
			else if (coreNode is Norrizo.Ralvivia.WritableNodeSet.OnlyNode)
			{
				noMonoParentNode = coreNode.IsDetached && ((Norrizo.Ralvivia.WritableNodeSet.OnlyNode)coreNode).Parent == null;
			}
			else if (coreNode is Norrizo.Ralvivia.WritableNodeSet.LinkNode)
			{
				Norrizo.Ralvivia.WritableNodeSet.LinkNode linkNode = (Norrizo.Ralvivia.WritableNodeSet.LinkNode)coreNode;
				foreach (Norrizo.Ralvivia.WritableNodeSet.KeyKind keyKind in linkNode.LinkKind.KeyKinds)
				{
					bool noParentKeyNode = coreNode.IsDetached && linkNode.KeyNode(keyKind) == null;
					this.noParentKeyNode.Add(keyKind, noParentKeyNode);
				}
			}
		}

		/// <summary>
		/// Uses only the vertex and the kind, so indexers that differ just in their flags hash
		/// alike and are told apart by Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return guiVertex.GetHashCode() + coreKind.GetHashCode();
		}

		public override bool Equals(object obj)
		{
			if (!(obj is PropertyGridCacheIndexer))
			{
				return false;
			}

			PropertyGridCacheIndexer other = (PropertyGridCacheIndexer)obj;

			if (!Object.Equals(guiVertex, other.guiVertex))
			{
				return false;
			}
 
			if (!Object.Equals(coreKind, other.coreKind))
			{
				return false;
			}

			if (noMonoParentNode != other.noMonoParentNode)
			{
				return false;
			}

			// Maps of unequal size cannot match. With equal sizes, each key of this map is looked
			// up in the other map's flags.
			if (noParentKeyNode.Count != other.noParentKeyNode.Count)
			{
				return false;
			}
			foreach (Norrizo.Ralvivia.WritableNodeSet.KeyKind keyKind in noParentKeyNode.Keys)
			{
				if (noParentKeyNode[keyKind] != other.noParentKeyNode[keyKind])
				{
					return false;
				}
			}
			return true;
		}

		public override string ToString()
		{
			return guiVertex.ToString() + "; " + coreKind.Code;
		}
	}

	/// <summary>
	/// GUI edge backed by a rule-set Edge. The rule-set Edge supplies its visibility, edit
	/// permissions, grouping labels, filter and rank.
	/// </summary>
	public class RuleSetGuiEdge : GuiEdge
	{
		private int rank = 0;
		private Edge rsEdge;

		public Edge RsEdge
		{
			get
			{
				return rsEdge;
			}
		}

		public RuleSetGuiVertex PreviousRuleSetGuiVertex
		{
			get
			{
				return (RuleSetGuiVertex)PreviousVertex;
			}
		}

		public RuleSetGuiVertex NextRuleSetGuiVertex
		{
			get
			{
				return (RuleSetGuiVertex)NextVertex;
			}
		}

		/// <summary>
		/// Returns an icon only for forward typed edges that define an alternative grouping node
		/// icon; otherwise null.
		/// </summary>
		public override Cell GetAlternativeGroupingNodeIcon()
		{
			if (rsEdge != null && rsEdge.TypedEdge is ForwardEdge)
			{
				ForwardEdge __ForwardEdge = (ForwardEdge)rsEdge.TypedEdge;
				if (__ForwardEdge.AlternativeGroupingNodeIcon != null)
				{
					return RuleSetTools.GetCellFromRuleSetIcon(__ForwardEdge.AlternativeGroupingNodeIcon);
				}
			}
			return null;
		}

		/// <summary>
		/// Builds an edge for new vertices by copying every setting of beginningEdge, including its
		/// parsed expressions, so no parsing is repeated. Only the inheritance menu is rebuilt from
		/// the new next vertex.
		/// </summary>
		public RuleSetGuiEdge(RuleSetGuiEdge beginningEdge, RuleSetGuiVertex previousVertex, RuleSetGuiVertex nextVertex, FilteredRelation filteredRelation, BaseTransaction transaction)
			: base(previousVertex, nextVertex, filteredRelation)
		{
			rsEdge = beginningEdge.rsEdge;
			areAllTheNextVerticesHidden = beginningEdge.areAllTheNextVerticesHidden;
			isNextVertexHidden = beginningEdge.isNextVertexHidden;
			rank = beginningEdge.rank;
			allowDelete = beginningEdge.allowDelete;
			allowInsert = beginningEdge.allowInsert;
			dataGridShowAutoFilterRow = beginningEdge.dataGridShowAutoFilterRow;
			isJustForGui = beginningEdge.IsJustForGui;
			groupingNodeLabel = beginningEdge.groupingNodeLabel;
			groupBoxHeader = beginningEdge.groupBoxHeader;
			alternativeGroupingNodeLabel = beginningEdge.alternativeGroupingNodeLabel;
			alternativeGroupingNodeToolTip = beginningEdge.alternativeGroupingNodeToolTip;
			filteringCondition = beginningEdge.filteringCondition;

			// A mono-parent kind yields its base kind through a property. Any other kind is
			// resolved through the transaction.
			if (nextVertex.RsVertex.Kind is BaseMonoParentKind)
			{
				inheritanceTreeMenu = new InheritanceTreeMenu((BaseMonoParentKind)((BaseMonoParentKind)nextVertex.RsVertex.Kind).GetBaseKind);
			}
			else
			{
				inheritanceTreeMenu = new InheritanceTreeMenu(nextVertex.Kind.GetBaseKind(transaction));
			}
		}

		/// <summary>
		/// Builds a heap filtered relation from the contributor relation instead of taking it from
		/// the edge. The relation is marked huge when the rule-set edge has a HugeEdge.
		/// </summary>
		public RuleSetGuiEdge(Edge rsEdge, RuleSetGuiVertex previous, RuleSetGuiVertex next, Contributor contributorRelation, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(previous, next)
		{
			// A forward edge takes its parent kind from the contributor relation and uses
			// ForwardHeap. Otherwise the previous vertex kind is used with BackwardHeap.
			if (rsEdge.ForwardEdge != null)
			{
				filteredRelation = new FilteredRelation(((IKindRelation)contributorRelation).GetParentKind(transaction), next.Kind, contributorRelation, EdgeType.ForwardHeap, true, rsEdge.HugeEdge != null, transaction);
			}
			else
			{
				filteredRelation = new FilteredRelation(previous.Kind, next.Kind, contributorRelation, EdgeType.BackwardHeap, true, rsEdge.HugeEdge != null, transaction);
			}
			// rsEdge must be assigned before init, which reads all its settings from it.
			isJustForGui = rsEdge.NextVertex is Norrizo.Ralvivia.TypedRuleSet.GuiVertex;
			this.rsEdge = rsEdge;
			init(errorBehavior);

			if (rsEdge.NextVertex.Kind is BaseMonoParentKind)
			{
				inheritanceTreeMenu = new InheritanceTreeMenu((BaseMonoParentKind)((BaseMonoParentKind)rsEdge.NextVertex.Kind).GetBaseKind);
			}
			else
			{
				inheritanceTreeMenu = new InheritanceTreeMenu(NextVertex.Kind.GetBaseKind(transaction));
			}
		}

		public RuleSetGuiEdge(Edge rsEdge, RuleSetGuiVertex previous, RuleSetGuiVertex next, ErrorBehavior errorBehavior, BaseTransaction transaction)
			: base(previous, next)
		{
			// The relation is always built with ThrowError, whatever errorBehavior is passed;
			// errorBehavior only governs expression parsing in init.
			filteredRelation = WayProcessor.NewFilteredRelation(rsEdge, ErrorBehavior.ThrowError, true, transaction);
			this.rsEdge = rsEdge;
			isJustForGui = rsEdge.NextVertex is Norrizo.Ralvivia.TypedRuleSet.GuiVertex;
			init(errorBehavior);

			if (rsEdge.NextVertex.Kind is BaseMonoParentKind)
			{
				inheritanceTreeMenu = new InheritanceTreeMenu((BaseMonoParentKind)((BaseMonoParentKind)rsEdge.NextVertex.Kind).GetBaseKind);
			}
			else
			{
				inheritanceTreeMenu = new InheritanceTreeMenu(NextVertex.Kind.GetBaseKind(transaction));
			}
		}

		/// <summary>
		/// Clone onto another previous vertex: the base constructor copies the shared state, and
		/// this copies only the rule-set edge and rank.
		/// </summary>
		internal RuleSetGuiEdge(GuiVertex previousVertex, RuleSetGuiEdge guiEdgeToClone)
			: base(previousVertex, guiEdgeToClone)
		{
			rsEdge = guiEdgeToClone.rsEdge;
			rank = guiEdgeToClone.rank;
		}

		/// <summary>
		/// Copies the rule-set edge settings into the base fields. It expects rsEdge to be set and
		/// reads the previous and next vertex kinds to parse expressions. Any of the three optional
		/// expressions that fails to parse under JustPrint is logged and left unset.
		/// </summary>
		private void init(ErrorBehavior errorBehavior)
		{
			areAllTheNextVerticesHidden = rsEdge.AreAllTheNextVerticesHidden;
			isNextVertexHidden = false;
			// An explicit hidden flag wins. Otherwise the next vertex is hidden when its way
			// vertex, direct or referenced by a typed GUI vertex, has zero views. Any other vertex
			// type throws.
			if (rsEdge.IsNextVertexHidden)
			{
				isNextVertexHidden = true;
			}
			else if (rsEdge.NextVertex is WayVertex)
			{
				isNextVertexHidden = ((WayVertex)rsEdge.NextVertex).Views.Count == 0;
			}
			else if (rsEdge.NextVertex is Norrizo.Ralvivia.TypedRuleSet.GuiVertex)
			{
				isNextVertexHidden = ((Norrizo.Ralvivia.TypedRuleSet.GuiVertex)rsEdge.NextVertex).ReferencedWayVertex.Views.Count == 0;
			}
			else
			{
				throw new NotImplementedException("Unhandled type of Vertex");
			}
			rank = rsEdge.Rank;
			allowDelete = BroadcastEdge.CanDelete(rsEdge);
			// Deletion is forbidden regardless of CanDelete for a forward only edge to a mandatory
			// only kind, and for any forward heap edge.
			if (rsEdge.TypedEdge is ForwardOnlyEdge && rsEdge.NextVertex.Kind is MandatoryOnlyKind)
			{
				allowDelete = false;
			}
			else if (rsEdge.TypedEdge is ForwardHeapEdge)
			{
				allowDelete = false;
			}
			allowInsert = BroadcastEdge.CanInsert(rsEdge);
			// The auto-filter row setting exists only on forward tree, link and state edges and is
			// left untouched for the others.
			if (rsEdge.TypedEdge is ForwardTreeEdge)
			{
				dataGridShowAutoFilterRow = ((ForwardTreeEdge)rsEdge.TypedEdge).DataGridShowAutoFilterRow;
			}
			else if (rsEdge.TypedEdge is ForwardLinkEdge)
			{
				dataGridShowAutoFilterRow = ((ForwardLinkEdge)rsEdge.TypedEdge).DataGridShowAutoFilterRow;
			}
			else if (rsEdge.TypedEdge is ForwardStateEdge)
			{
				dataGridShowAutoFilterRow = ((ForwardStateEdge)rsEdge.TypedEdge).DataGridShowAutoFilterRow;
			}

			// Label order: the next kind's label, then for link edges the key kind's reverse label
			// or for state edges the state's reverse label. A null or empty result falls back to
			// the kind's grouping node code.
			groupingNodeLabel = rsEdge.NextVertex.Kind.GroupingNodeLabel;
			if (rsEdge.TypedEdge is ForwardEdge)
			{
				ForwardEdge __ForwardEdge = (ForwardEdge)rsEdge.TypedEdge;
				if (__ForwardEdge.AlternativeGroupingNodeLabel != null)
				{
					try
					{
						alternativeGroupingNodeLabel = new StringRoleSourceExpression(Explorer.Parser, __ForwardEdge.AlternativeGroupingNodeLabel, Explorer.WritableNodeSet.FindKind("Role"), Explorer.WritableNodeSet.Convert(PreviousVertex.Kind));
					}
					catch (ParsingException e)
					{
						if (errorBehavior == ErrorBehavior.JustPrint)
						{
							Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, rsEdge.Node.Node_.LogLink, "AlternativeGroupingNodeLabel"), e.Message);
						}
						else
						{
							((ApplicationErrorException)e).Prefix("NodeExpressionParsingFailedMessage", rsEdge.Node.Node_.LogLink, "AlternativeGroupingNodeLabel");
							// A bare throw keeps the original stack trace after the message prefix
							// is added. The cast expects every ParsingException to be an
							// ApplicationErrorException.
							throw;
						}
					}
				}
				if (__ForwardEdge.AlternativeGroupingNodeToolTip != null)
				{
					try
					{
						alternativeGroupingNodeToolTip = new StringRoleSourceExpression(Explorer.Parser, __ForwardEdge.AlternativeGroupingNodeToolTip, Explorer.WritableNodeSet.FindKind("Role"), Explorer.WritableNodeSet.Convert(PreviousVertex.Kind));
					}
					catch (ParsingException e)
					{
						if (errorBehavior == ErrorBehavior.JustPrint)
						{
							Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, rsEdge.Node.Node_.LogLink, "AlternativeGroupingNodeToolTip"), e.Message);
						}
						else
						{
							((ApplicationErrorException)e).Prefix("NodeExpressionParsingFailedMessage", rsEdge.Node.Node_.LogLink, "AlternativeGroupingNodeToolTip");
							throw;
						}
					}
				}
				if (__ForwardEdge is LinkEdge)
				{
					KeyKind keyKind = ((LinkEdge)__ForwardEdge).KeyKind;
					groupingNodeLabel = keyKind.ReverseGroupingNodeLabel;
				}
				else if (__ForwardEdge is StateEdge)
				{
					State state = ((StateEdge)__ForwardEdge).State;
					groupingNodeLabel = state.ReverseGroupingNodeLabel;
					groupBoxHeader = state.ReverseName;
				}
			}
			if (string.IsNullOrEmpty(groupingNodeLabel))
			{
				groupingNodeLabel = rsEdge.NextVertex.Kind.GroupingNodeCode;
			}
			if (rsEdge.TypedEdge is ForwardEdge)
			{
				ForwardEdge __ForwardEdge = (ForwardEdge)rsEdge.TypedEdge;
				if (__ForwardEdge.FilteringCondition != null)
				{
					try
					{
						filteringCondition = new BoolRoleSourceCandidateExpression(Explorer.Parser, __ForwardEdge.FilteringCondition, Explorer.WritableNodeSet.FindKind("Role"), Explorer.WritableNodeSet.Convert(PreviousVertex.Kind), Explorer.WritableNodeSet.Convert(NextVertex.Kind));
					}
					catch (ParsingException e)
					{
						if (errorBehavior == ErrorBehavior.JustPrint)
						{
							Log.DsetaError(string.Format(Resources.NodeExpressionParsingFailedMessage, rsEdge.Node.Node_.LogLink, "FilteringCondition"), e.Message);
						}
						else
						{
							((ApplicationErrorException)e).Prefix("NodeExpressionParsingFailedMessage", rsEdge.Node.Node_.LogLink, "FilteringCondition");
							throw;
						}
					}
				}
			}
		}

		/// <summary>
		/// Forward heap edges sort before all others; rank only decides between two edges of the
		/// same group. Example: a forward heap edge of rank 5 against a tree edge of rank 1 gives
		/// -1, while two non-heap edges of ranks 2 and 3 give -1 by rank. A non-RuleSetGuiEdge of
		/// the same group compares as 0.
		/// </summary>
		public override int CompareTo(GuiEdge other)
		{
			if (isAHeapEdge() && isAForwardEdge())
			{
				if (!other.isAHeapEdge() || !other.isAForwardEdge())
				{
					return -1;
				}
			}
			else
			{
				if (other.isAHeapEdge() && other.isAForwardEdge())
				{
					return 1;
				}
			}
			if (!(other is RuleSetGuiEdge))
			{
				return 0;
			}
			return rank.CompareTo(((RuleSetGuiEdge)other).rank);
		}

		/// <summary>
		/// The node of the previous vertex qualifies when the filtered relation accepts it; the
		/// false flag is passed through unchanged.
		/// </summary>
		internal override bool canBeNextOf(Data.Node nodeOfPreviousVertex, BaseTransaction transaction)
		{
			if (!filteredRelation.CanApplyOn(nodeOfPreviousVertex, false, transaction))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Formatting needs a read transaction on the node set. Any failure, or a null rsEdge,
		/// falls back to the base formatting instead of throwing.
		/// </summary>
		public override string ToString()
		{
			try
			{
				if (rsEdge != null)
				{
					using (ReadableUsableTransaction transaction = new ReadableUsableTransaction(rsEdge.TypedRuleSet.WritableNodeSet.NodeSet))
					{
						return "RuleSetGuiEdge(" + ToString(transaction) + ")";
					}
				}
			}
			catch
			{
			}
			return "RuleSetGuiEdge(" + base.ToString() + ")";
		}
	}
}
