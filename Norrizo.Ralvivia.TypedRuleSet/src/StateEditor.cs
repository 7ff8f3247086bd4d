/*
 * Typed wrapper for a StateEditor node that adds nothing to AttributeEditor; callers outside get
 * one only through New.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region StateEditor
	public class StateEditor : AttributeEditor
	{
		#region Constructor
		protected StateEditor(TypedRuleSet typedRuleSet, TreeNode stateEditorTreeNode) : base(typedRuleSet, stateEditorTreeNode)
		{
		}

		/// <summary>Returns the type specified instance wrapping the TreeNode.
		/// </summary>
		internal static new StateEditor New(TypedRuleSet typedRuleSet, TreeNode stateEditorTreeNode)
		{
			// Null in gives null out; a node of any other type throws ArgumentException instead of
			// being wrapped.
			if (stateEditorTreeNode == null)
				return null;
			else if (stateEditorTreeNode.Is(typedRuleSet.Structure.StateEditor))
				return new StateEditor(typedRuleSet, stateEditorTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

	}
	#endregion
}
