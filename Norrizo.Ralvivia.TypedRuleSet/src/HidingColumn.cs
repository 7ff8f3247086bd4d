/*
 * Wraps a TreeNode of the HidingColumn structure type as a configured column that points at
 * another displayed column. That column is stored as a node reference on this tree node.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class HidingColumn: ConfiguredColumn
	{
		#region Constructors
		
		protected HidingColumn(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode hidingColumnTreeNode)
		: base(typedRuleSet, hidingColumnTreeNode) {}
		
		/// <summary>
		/// A null node returns null; a node of another structure type throws ArgumentException.
		/// </summary>
		internal new static HidingColumn New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode hidingColumnTreeNode) {
			if (hidingColumnTreeNode == null) {
				return null;
			} else if (hidingColumnTreeNode.Is(typedRuleSet.Structure.HidingColumn)) {
				return new HidingColumn(typedRuleSet, hidingColumnTreeNode);
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		
		#endregion Constructors
		#region Properties (1)
		
		#region HiddenDisplayedColumn
		public DisplayedColumn HiddenDisplayedColumn {
			get {
				WritableNodeSet.TreeNode TreeNode = this.TreeNode[typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn];
				return DisplayedColumn.New(typedRuleSet, TreeNode);
			}
			// Assigning null stores null and clears the reference. Otherwise the displayed
			// column's Node is stored, and the getter rebuilds the wrapper with
			// DisplayedColumn.New.
			set {
				if (value == null) {
					this.TreeNode[typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn, typedRuleSet.RoleNode] = null;
				} else {
					this.TreeNode[typedRuleSet.Structure.HidingColumn__HiddenDisplayedColumn, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		#endregion HiddenDisplayedColumn
		#endregion Properties
	}
}
