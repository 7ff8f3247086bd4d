/*
 * Wraps a TreeNode of the IconField structure type as a field whose editor and node-icon flag are
 * read from and written to that node through structure keys.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class IconField: Field
	{
		#region Constructors
		
		protected IconField(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode iconFieldTreeNode)
		: base(typedRuleSet, iconFieldTreeNode) {}
		
		/// <summary>
		/// Returns null for a null node and throws ArgumentException when the node is not an
		/// IconField.
		/// </summary>
		internal new static IconField New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode iconFieldTreeNode) {
			if (iconFieldTreeNode == null) {
				return null;
			} else if (iconFieldTreeNode.Is(typedRuleSet.Structure.IconField)) {
				return new IconField(typedRuleSet, iconFieldTreeNode);
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		
		#endregion Constructors
		#region Properties (2)
		
		#region NodeIconFieldEditor
		/// <summary>
		/// Uses the general Property__NodeEditor key, so it reads the same slot any property uses
		/// for its editor, wrapped here with IconFieldEditor.New. Setting null clears the slot.
		/// </summary>
		public IconFieldEditor NodeIconFieldEditor {
			get {
				WritableNodeSet.TreeNode TreeNode = this.TreeNode[typedRuleSet.Structure.Property__NodeEditor];
				return IconFieldEditor.New(typedRuleSet, TreeNode);
			}
			set {
				if (value == null) {
					TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = null;
				} else {
					TreeNode[typedRuleSet.Structure.Property__NodeEditor, typedRuleSet.RoleNode] = value.Node;
				}
			}
		}
		#endregion NodeIconFieldEditor
		#region UseAsNodeIcon
		public bool UseAsNodeIcon {
			get {
				return TreeNode[typedRuleSet.Structure.IconField__UseAsNodeIcon];
			}
			set {
				TreeNode[typedRuleSet.Structure.IconField__UseAsNodeIcon, typedRuleSet.RoleNode] = value;
			}
		}
		#endregion UseAsNodeIcon
		#endregion Properties
	}
	
}
