/*
 * Wraps a TreeNode of the StringFieldEditor structure type as a field editor with no properties
 * beyond those of FieldEditor.
 */
using System;
using WritableNodeSet = Norrizo.Ralvivia.WritableNodeSet;

namespace Norrizo.Ralvivia.TypedRuleSet {
	public class StringFieldEditor: FieldEditor
	{
		#region Constructors
		
		protected StringFieldEditor(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode stringFieldEditorTreeNode)
		: base(typedRuleSet, stringFieldEditorTreeNode) {}
		
		/// <summary>
		/// Returns null for a null node and throws ArgumentException if the node's structure type
		/// is not StringFieldEditor.
		/// </summary>
		internal new static StringFieldEditor New(TypedRuleSet typedRuleSet, Norrizo.Ralvivia.WritableNodeSet.TreeNode stringFieldEditorTreeNode) {
			if (stringFieldEditorTreeNode == null) {
				return null;
			} else if (stringFieldEditorTreeNode.Is(typedRuleSet.Structure.StringFieldEditor)) {
				return new StringFieldEditor(typedRuleSet, stringFieldEditorTreeNode);
			} else {
				throw new System.ArgumentException("Unexpected type of TreeNode.");
			}
		}
		
		#endregion Constructors
		#region Properties (0)
		
		#endregion Properties
		
	}
	
}
