/*
 * Wraps a TreeNode of the IntFieldEditor structure type as a field editor; it adds no properties
 * to those of FieldEditor.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class IntFieldEditor: FieldEditor
	{
		#region Constructors
		
		protected IntFieldEditor(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode intFieldEditorTreeNode)
		: base(typedRuleSet, intFieldEditorTreeNode) {}
		
		/// <summary>
		/// A null node returns null; a TreeNode of any other structure type throws
		/// ArgumentException.
		/// </summary>
		internal new static IntFieldEditor New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode intFieldEditorTreeNode) {
			if (intFieldEditorTreeNode == null) {
				return null;
			} else if (intFieldEditorTreeNode.Is(typedRuleSet.Structure.IntFieldEditor)) {
				return new IntFieldEditor(typedRuleSet, intFieldEditorTreeNode);
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		
		#endregion Constructors
		#region Properties (0)
		
		#endregion Properties
		
	}
	
}
