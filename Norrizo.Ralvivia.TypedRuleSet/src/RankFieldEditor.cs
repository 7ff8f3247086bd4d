// TypedRuleSet RankFieldEditor declaration file.
// coding: utf-8 

namespace Norrizo.Ralvivia.TypedRuleSet { 
using System;
using Norrizo.Ralvivia.Expression;
using Norrizo.Ralvivia.WritableNodeSet;

// Instance class RankFieldEditor.
public class RankFieldEditor : FieldEditor {

	// Instantiation, access.

	protected RankFieldEditor(TypedRuleSet typedRuleSet, TreeNode rankFieldEditorTreeNode)
		: base(typedRuleSet, rankFieldEditorTreeNode) {
	}

	// Create a new Instance class RankFieldEditor object given a RankFieldEditor type Node.

	internal static RankFieldEditor New(TypedRuleSet typedRuleSet, TreeNode rankFieldEditorTreeNode) {
		// Null maps to null; a node of another type is rejected with ArgumentException.
		if (rankFieldEditorTreeNode == null)
			return null;
		else if (rankFieldEditorTreeNode.Is(typedRuleSet.Structure.RankFieldEditor))
			return new RankFieldEditor(typedRuleSet, rankFieldEditorTreeNode);
		else throw new ArgumentException("Unexpected type of TreeNode.");
	}
}
}
