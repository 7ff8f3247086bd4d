/*
 * Typed wrapper for a TriggerEditor node, derived from Editor with no members of its own;
 * Trigger.NodeTriggerEditor obtains it through New.
 */
using System;
using Norrizo.Ralvivia.WritableNodeSet;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.Expression;
using System.ComponentModel;

namespace Norrizo.Ralvivia.TypedRuleSet
{
	#region TriggerEditor
	public class TriggerEditor : Editor
	{
		#region Constructor
		protected TriggerEditor(TypedRuleSet typedRuleSet, TreeNode triggerEditorTreeNode) : base(typedRuleSet, triggerEditorTreeNode)
		{
		}

		/// <summary>Returns the type specified instance wrapping the TreeNode.
		/// </summary>
		internal static new TriggerEditor New(TypedRuleSet typedRuleSet, TreeNode triggerEditorTreeNode)
		{
			// A null node returns null, so an unset editor reference reads as null; a node not of
			// the TriggerEditor type throws ArgumentException.
			if (triggerEditorTreeNode == null)
				return null;
			else if (triggerEditorTreeNode.Is(typedRuleSet.Structure.TriggerEditor))
				return new TriggerEditor(typedRuleSet, triggerEditorTreeNode);
			else
				throw new System.ArgumentException("Unexpected type of TreeNode.");
		}
		#endregion

	}
	#endregion
}
