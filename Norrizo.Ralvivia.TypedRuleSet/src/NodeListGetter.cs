/*
 * Wraps a TreeNode of the NodeListGetter structure type and gives access to the expression columns
 * attached to it through the PropertyColumn__Property link. A caller can look up one column for a
 * single view, or collect all of them into a NodeListGetterExpressionColumns collection.
 */
using System;
using System.Collections.Generic;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {

	public class NodeListGetter: NodeGetter
	{
		#region Constructors
		
		protected NodeListGetter(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode nodeListGetterTreeNode)
		: base(typedRuleSet, nodeListGetterTreeNode) {}
		
		internal new static NodeListGetter New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode nodeListGetterTreeNode) {
			if (nodeListGetterTreeNode == null) {
				return null;
			} else if (nodeListGetterTreeNode.Is(typedRuleSet.Structure.NodeListGetter)) {
				return new NodeListGetter(typedRuleSet, nodeListGetterTreeNode);
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		
		#endregion Constructors
		#region Functions (1)
		
		#region NodeListGetterExpressionColumn
		/// <summary>
		/// Selects the child link of this node under PropertyColumn__Property, using view.Node as
		/// the key. A null view therefore throws NullReferenceException before the lookup. The link
		/// found is converted with NodeListGetterExpressionColumn.New.
		/// </summary>
		public NodeListGetterExpressionColumn NodeListGetterExpressionColumn(View view) {
			WritableNodeSet.LinkNode LinkNode = Node.Child(typedRuleSet.Structure.PropertyColumn__Property, new WritableNodeSet.Node[] { view.Node});
			NodeListGetterExpressionColumn result = Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn.New(typedRuleSet, LinkNode);
			return result;
		}
		#endregion NodeListGetterExpressionColumn
		#endregion Functions
		#region Properties (1)
		
		#region NodeListGetterExpressionColumns
		public NodeListGetterExpressionColumns NodeListGetterExpressionColumns {
			get {
				List<NodeListGetterExpressionColumn> ListNodeListGetterExpressionColumn = new List<NodeListGetterExpressionColumn>();
				// Only links of the NodeListGetterExpressionColumn type are kept, so other column
				// types under the same role are skipped. If no children match, the collection is
				// empty.
				foreach (WritableNodeSet.LinkNode LinkNode in Node.Children(typedRuleSet.Structure.PropertyColumn__Property))
					if (LinkNode.Is(typedRuleSet.Structure.NodeListGetterExpressionColumn))
						ListNodeListGetterExpressionColumn.Add(Norrizo.Ralvivia.TypedRuleSet.NodeListGetterExpressionColumn.New(typedRuleSet, LinkNode));
				NodeListGetterExpressionColumns result = new NodeListGetterExpressionColumns(typedRuleSet, ListNodeListGetterExpressionColumn);
				return result;
			}
		}
		#endregion NodeListGetterExpressionColumns
		#endregion Properties
	}
}
